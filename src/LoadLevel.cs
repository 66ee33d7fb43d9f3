// Scene switching: a scene is reached through the Loading scene, the HUD is added on top.
using UnityEngine.SceneManagement;

public static class LoadLevel {
	public enum SceneName { Start, Lobby, Map, Loading, Game, GameHUD }

	public static SceneName sceneName;

	public static void loadLevel(SceneName name){
		sceneName = name;
		SceneManager.LoadScene(SceneName.Loading.ToString());
	}

	public static void loadLevelAdd(string name){
		SceneManager.LoadScene(name, LoadSceneMode.Additive);
	}
}
