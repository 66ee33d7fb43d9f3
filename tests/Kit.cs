// Test kit: loads scenes through the example's scene builder and drives the remote as the example does.
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Kit {
	public static void Load(string scene) {
		Scenes.Boot();
		SceneManager.LoadScene(scene);
		Frames(2);
	}

	/// <summary>Runs n frames; a script that threw in them fails the test, as it would stop the game's flow.</summary>
	public static void Frames(int n, float dt = Remote.Step) {
		for (int i = 0; i < n; i++) StandIn.Frame(dt);
		NoErrors();
	}

	public static void Keys(params string[] keys) {
		foreach (string k in keys) Remote.Key(k);
		NoErrors();
	}

	static void NoErrors() {
		string e = string.Join("\n", StandIn.Errors);
		StandIn.Errors.Clear();
		Assert.Equal("", e);
	}
}
