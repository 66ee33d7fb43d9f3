/*
 * Runs the loading screen: Start slides the top and bottom panels into place over 0.8 seconds, and
 * when that tween completes, next begins an asynchronous load of LoadLevel.sceneName while Update
 * maps the load progress onto the fill bar.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Loading : MonoBehaviour {
    private static Loading _instance;
    public GameObject topPanel;
    public GameObject bottomPanel;

    public Image jindutiao;

    private int loadNum;
    public static bool pause = false;
    public static bool debug = false;
    public static bool win = false;
    public static bool fail = false;
    AsyncOperation async;
    private int progress;

    private string[] tips_str = {
        "冻结属性的武器可以降低敌人速度",
        "噬魂属性的近战武器可以吸取敌人血量",
        "追踪属性的枪械子弹可以追踪敌人",
        "满级武器的子弹是无限的",
        "装备机甲后战斗力将大大提升",
        "装备皮肤后战斗力将大大提升",
        "完成3项每日任务有额外收获",
        "累积签到将有丰富奖励"
    };

    /// <summary>
    /// Falls back to searching the scene when Awake has not yet set the instance.
    /// </summary>
    public static Loading Instance {
        get {
            if (_instance == null) {
                _instance = FindObjectOfType<Loading>();
            }
            return _instance;
        }
    }

    public void Awake() {
        _instance = this;
    }


    void Start() {
        StartHUD.startMusic = true;
        topPanel.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 138.5f);
        bottomPanel.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -138.5f);
        topPanel.GetComponent<RectTransform>().DOAnchorPosY(-138.5f, 0.8f).SetEase(Ease.OutQuart);
        bottomPanel.GetComponent<RectTransform>().DOAnchorPosY(138.5f, 0.8f).SetEase(Ease.OutQuart).OnComplete(next);

        loadNum = 0;
        jindutiao.fillAmount = 0;

        System.Random r = new System.Random();
        int tip = r.Next(0, tips_str.Length);

        // The music track index is one more than the current level's zhang value, so zhang 2 plays
        // track 3.
        Music.Instance().playMusic(1 + GameData.levelData[GameData.guanID].zhang);
        Debug.Log("Loading Scene Name: " + LoadLevel.sceneName.ToString());
    }

    void Update() {
        if (async == null)
            return;
        // AsyncOperation.progress stops at 0.9 until the scene activates, so scaling by 1.111
        // brings the bar to about 1.0.
        jindutiao.fillAmount = async.progress * 1.111f;
    }

    private void next() {
        StartCoroutine(loadScene());
    }

    IEnumerator loadScene() {
        async = SceneManager.LoadSceneAsync(LoadLevel.sceneName.ToString());
        yield return async;
    }
}
