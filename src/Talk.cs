/*
 * Loads three text tables once, on first use of Instance, and answers lookups by id. The
 * constructor runs init, which fills the TalkData list (ids with comma-separated lists), the
 * TalkTxt list (id to text) and the talkName lines. Lookups scan linearly and return the first
 * matching row.
 */
using System.Collections.Generic;
using System;

public class Talk
{
	private static Talk _instance;

	public class TalkData
	{
		public string id;
		public string[] talkID;
		public string[] talkPic;
		public string[] talkPicDir;
	}

	public class TalkTxt
	{
		public string id;
		public string talkTxt;
	}

	//动漫数据
	public List<TalkData> talkDataList = new List<TalkData> ();
	//配置表正文
	public List<TalkTxt> talkTxtList = new List<TalkTxt> ();

	public string[] talkName;

	public Talk ()
	{
		init ();
	}

	public static Talk Instance {
		get {
			if (_instance == null) {
				_instance = new Talk ();
			}
			return _instance;
		}
	}

	public void init ()
	{
		loadTalkData (MyTools.loadTxt ("TalkData"));
		loadTalkTxt (MyTools.loadTxt ("TalkTxt"));
		talkName = MyTools.splitTxt (MyTools.loadTxt ("TalkName"));
	}

	//动漫数据
	private void loadTalkData (string str)
	{
		// Clearing first means a repeated init reloads instead of appending duplicate rows.
		talkDataList.Clear ();
		string[] arr = MyTools.splitTxt (str);
		// Starts at 1 to skip the header row; each row needs four tab-separated columns.
		for (int i = 1; i < arr.Length; i++) {
			string[] attributes = arr [i].Trim ().Split ('\t');
			TalkData talkData = new TalkData ();
			talkData.id = attributes [0];
			talkData.talkID = attributes [1].Split (',');
			talkData.talkPic = attributes [2].Split (',');
			talkData.talkPicDir = attributes [3].Split (',');
			talkDataList.Add (talkData);
		}
	}

	//配置表正文
	private void loadTalkTxt (string str)
	{
		talkTxtList.Clear ();
		string[] arr = MyTools.splitTxt (str);
		// Skips the header row; every data row needs at least two tab-separated columns.
		for (int i = 1; i < arr.Length; i++) {
			string[] attributes = arr [i].Trim ().Split ('\t');
			TalkTxt talkTxt = new TalkTxt ();
			talkTxt.id = attributes [0];
			talkTxt.talkTxt = attributes [1];
			talkTxtList.Add (talkTxt);
		}
	}

	//动漫数据
	public TalkData getTalkData (string id)
	{
		foreach (TalkData talkData in talkDataList) {
			if (talkData.id == id.ToString ()) {
				return talkData;
			}
		}
		return null;
	}

	//配置表正文
	public string getTalkTxt (string id)
	{
		foreach (TalkTxt talkTxt in talkTxtList) {
			if (talkTxt.id == id.ToString ()) {
				return talkTxt.talkTxt;
			}
		}
		// A missing id gives an empty string, not null.
		return string.Empty;
	}
}
