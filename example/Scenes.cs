// The engine's part of the start: builds each scene's objects when the scene loads, as the scene files would in Unity.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static partial class Scenes {
	static bool booted;
	/// <summary>Every marker built, in order, so the focused one can be printed.</summary>
	public static readonly List<GameObject> markers = new List<GameObject>();

	public static void Boot() {
		if (booted) return;
		booted = true;
		GameObject remote = Obj("TVButtonSprite");
		remote.AddComponent<TVButtonSprite>();
		UnityEngine.Object.DontDestroyOnLoad(remote);
		SceneManager.sceneLoaded += (scene, mode) => {
			switch (scene.name) {
			case "Start": BuildStart(); break;
			case "Lobby": BuildLobby(); break;
			case "Map": BuildMap(); break;
			case "Loading": BuildLoading(); break;
			case "Game": BuildGame(); break;
			case "GameHUD": BuildGameHUD(); break;
			}
		};
	}

	public static GameObject Obj(string name, GameObject parent = null, bool active = true) {
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.SetParent(parent.transform);
		go.SetActive(active);
		return go;
	}

	public static T Make<T>(string name, GameObject parent = null, Action<T> setup = null) where T : Component {
		GameObject go = Obj(name, parent, false);
		T c = go.AddComponent<T>();
		if (setup != null) setup(c);
		go.SetActive(true);
		return c;
	}

	public static GameObject[] Markers(string name, int n, GameObject parent = null) {
		GameObject[] m = new GameObject[n];
		for (int i = 0; i < n; i++) {
			m[i] = Obj(name + "[" + i + "]", parent, false);
			markers.Add(m[i]);
		}
		return m;
	}

	public static Text Label(string name, GameObject parent = null) {
		return Obj(name, parent).AddComponent<Text>();
	}

	/// <summary>The focused marker's name, or "-" when none is shown.</summary>
	public static string Focus() {
		markers.RemoveAll(m => m == null);
		GameObject f = markers.Find(m => m.activeInHierarchy);
		return f == null ? "-" : f.name;
	}
}
