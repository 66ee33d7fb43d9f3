/*
 * Registers the level's controller as a static instance on Start and additively loads the GameHUD
 * scene on top of the current scene.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening.Core;
using UnityEngine.SceneManagement;
using DG.Tweening.Plugins.Options;
using LitJson;

public class LevelControl : MonoBehaviour {
    private static LevelControl _instance;
    public bool isPause;

    public static LevelControl _Instance {
        get { return _instance; }
        // The setter discards assignments, so only Start changes the stored instance.
        private set { }
    }

    // Use this for initialization
    void Start() {
        _instance = this;
        LoadLevel.loadLevelAdd(LoadLevel.SceneName.GameHUD.ToString());
    }

    // Update is called once per frame
    void Update() {
    }
}
