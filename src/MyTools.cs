// Text helpers: reads a table from Resources and splits it into lines.
using System;
using UnityEngine;

public static class MyTools {
	public static string loadTxt(string name){
		return (Resources.Load(name) as TextAsset).text;
	}

	public static string[] splitTxt(string txt){
		return txt.Replace("\r", "").Split(new char[]{'\n'}, StringSplitOptions.RemoveEmptyEntries);
	}
}
