// The start: loads the first scene, then plays the TV box's part, forwarding the remote's keys read from standard input.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Remote {
	public const float Step = 0.02f;

	/// <summary>One line of input: a remote key, "wait N" frames, or "click N" on QTE button N.</summary>
	public static void Key(string line) {
		string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		TVButtonSprite tv = TVButtonSprite.Instance;
		int frames = 1;
		switch (w[0]) {
		case "up": tv.up(); break;
		case "down": tv.down(); break;
		case "left": tv.left(); break;
		case "right": tv.right(); break;
		case "ok": tv.ok(); break;
		case "back": tv.back(); break;
		case "release": tv.tanqi(); break;
		case "wait": frames = int.Parse(w[1]); break;
		case "click": Scenes.ClickQte(int.Parse(w[1])); break;
		default: Console.WriteLine("unknown key: " + w[0]); return;
		}
		for (int i = 0; i < frames; i++) StandIn.Frame(Step);
	}

	public static string Status() {
		string qte = Scenes.QteShown();
		return SceneManager.GetActiveScene().name + " focus=" + Scenes.Focus() + " gold=" + GameData.gold + " diamond=" + GameData.diamond
			+ (qte == "" ? "" : " qte=" + qte);
	}
}

public static class Program {
	public static void Main() {
		Scenes.Boot();
		SceneManager.LoadScene(LoadLevel.SceneName.Start.ToString());
		StandIn.Frame(Remote.Step);
		Console.WriteLine(Remote.Status());
		string line;
		while ((line = Console.ReadLine()) != null && !Application.quitRequested) {
			Remote.Key(line);
			Console.WriteLine("> " + line.Trim() + "  " + Remote.Status());
		}
	}
}
