// Stand-in for the Unity engine: scene loading, resources, player prefs, application and asset bundles read from files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using UnityEngine.SceneManagement;

namespace UnityEngine.SceneManagement
{
	public struct Scene { public string name { get; internal set; } }
	public enum LoadSceneMode { Single, Additive }

	/// <summary>Scenes are not files here: the host builds a scene's objects when sceneLoaded is raised.</summary>
	public static class SceneManager
	{
		static Scene active;
		public static event Action<Scene, LoadSceneMode> sceneLoaded;
		public static Scene GetActiveScene() => active;
		public static void LoadScene(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
		{
			// Unlike Unity, which finishes a load on the next frame, this stub unloads the old
			// objects and raises sceneLoaded inside the call.
			if (mode == LoadSceneMode.Single) { StandIn.Unload(); active = new Scene { name = sceneName }; }
			sceneLoaded?.Invoke(new Scene { name = sceneName }, mode);
		}
		public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
		{
			var op = new AsyncOperation { progress = 0.9f };
			StandIn.later.Add(() => { LoadScene(sceneName, mode); op.progress = 1f; op.isDone = true; });
			return op;
		}
	}
}

namespace UnityEngine
{
	public class TextAsset : Object
	{
		public TextAsset(string text) { this.text = text; }
		public string text { get; }
	}

	public static class Resources
	{
		public static Object Load(string path)
		{
			var f = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
			// Only a .txt file under Resources is found, always as a TextAsset, whereas Unity
			// loads assets of any type.
			return File.Exists(f) ? new TextAsset(File.ReadAllText(f)) { name = Path.GetFileName(path) } : null;
		}
		public static T Load<T>(string path) where T : Object => Load(path) as T;
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, string> d;
		static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");
		static Dictionary<string, string> D => d ?? (d = File.Exists(FilePath) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath)) : new Dictionary<string, string>());
		public static int GetInt(string key, int defaultValue = 0) => D.TryGetValue("i" + key, out var v) ? int.Parse(v) : defaultValue;
		/// <summary>
		/// Each Set writes the whole file at once; Unity keeps prefs in memory until Save or quit.
		/// </summary>
		public static void SetInt(string key, int value) { D["i" + key] = value.ToString(); Save(); }
		public static string GetString(string key, string defaultValue = "") => D.TryGetValue("s" + key, out var v) ? v : defaultValue;
		public static void SetString(string key, string value) { D["s" + key] = value; Save(); }
		public static void Save() => File.WriteAllText(FilePath, JsonSerializer.Serialize(D));
	}

	public static class Application
	{
		public static string dataPath => AppContext.BaseDirectory.TrimEnd('/', '\\');
		public static string persistentDataPath => Directory.CreateDirectory(Path.Combine(AppContext.BaseDirectory, "persistent")).FullName;
		/// <summary>Set once Quit is called (the stand-in does not end the process).</summary>
		public static bool quitRequested;
		public static void Quit() { quitRequested = true; }
	}

	/// <summary>Reads a local file; a bundle file's first line names its main asset, a GameObject.</summary>
	public class WWW : IDisposable
	{
		public WWW(string url)
		{
			var p = url.StartsWith("file://") ? url.Substring(7) : url;
			if (File.Exists(p)) assetBundle = new AssetBundle(File.ReadLines(p).First().Trim());
			else error = "file not found: " + p;
		}
		public AssetBundle assetBundle { get; }
		public string error { get; }
		/// <summary>The stand-in holds no native buffers, so there is nothing to release.</summary>
		public void Dispose() { }
	}

	public class AssetBundle : Object
	{
		internal AssetBundle(string main)
		{
			var g = new GameObject(main);
			StandIn.objects.Remove(g);
			mainAsset = g;
		}
		public Object mainAsset { get; }
		public void Unload(bool unloadAllLoadedObjects) { if (unloadAllLoadedObjects) mainAsset.dead = true; }
	}
}
