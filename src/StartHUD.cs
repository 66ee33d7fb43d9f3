// The cover screen (scene Start): its markers and dialogs, daily and make-up sign-in, settings, mail and exit.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public class StartHUD : MonoBehaviour {
	public static StartHUD Instance;
	//首次启动和从关卡回来（Loading置true）时播放封面音乐
	public static bool startMusic = true;

	public GameObject[] fengmian_shou;
	public GameObject[] fengmian_qiandao_shou;
	public GameObject[] fengmian_shezhi_shou;
	public GameObject[] fengmian_tuichu_shou;

	public GameObject qiandaoPanel, shezhiPanel, tuichuPanel, mailInfoPanel;
	public GameObject[] shezhiInfoPanel;

	//7天签到金币
	public static readonly int[] qiandaoGold = { 100, 200, 300, 400, 500, 600, 1000 };
	public const int buqianDiamond = 10;

	void Awake() {
		Instance = this;
	}

	void Start() {
		TVButtonSprite.Instance.setUiID(TVButtonSprite.FENGMIAN, 0);
		// The cover music plays only while startMusic is set. Clearing it keeps later visits from
		// restarting it until it is set again.
		if (startMusic) {
			startMusic = false;
			Music.Instance().playMusic(0);
		}
	}

	public void openQiandao() {
		qiandaoPanel.SetActive(true);
		TVButtonSprite.Instance.setUiID(TVButtonSprite.QIANDAO, 0);
	}

	public void closeQiandao() {
		qiandaoPanel.SetActive(false);
		TVButtonSprite.Instance.setUiID(TVButtonSprite.FENGMIAN, 1);
	}

	//签到一天：领取第day天的金币，记录签到日期
	void sign(DateTime date) {
		// qiandaoDay counts every sign-in ever made, so rewards cycle: the 7th sign-in gives 1000,
		// and the 8th starts again at 100.
		int day = PlayerPrefs.GetInt("qiandaoDay", 0);
		PlayerPrefs.SetInt("qiandaoDay", day + 1);
		// Stores the signed date, which for a make-up is earlier than today.
		PlayerPrefs.SetString("qiandaoDate", date.ToString("yyyy-MM-dd"));
		GameBean.addGold(qiandaoGold[day % qiandaoGold.Length]);
	}

	static DateTime lastDate() {
		string s = PlayerPrefs.GetString("qiandaoDate", "");
		// With no sign-in yet this gives the smallest date, so the first qiandao always pays.
		return s == "" ? DateTime.MinValue : DateTime.Parse(s);
	}

	public void qiandao() {
		// Allows at most one sign-in per calendar day.
		if (lastDate() < DateTime.Today) {
			sign(DateTime.Today);
		}
	}

	//补签：上次签到与今天之间漏签的第一天，花钻石
	public void buqian() {
		DateTime last = lastDate();
		// Needs an earlier sign-in, at least one missed day and 10 diamonds. With the last sign-in
		// four days ago it signs three days ago, and repeats can fill the gap up to yesterday.
		// Once today is signed the gap is gone, so make-ups must come first.
		if (last != DateTime.MinValue && (DateTime.Today - last).Days > 1 && GameData.diamond >= buqianDiamond) {
			GameBean.addDiamond(-buqianDiamond);
			sign(last.AddDays(1));
		}
	}

	public void openShezhi() {
		shezhiPanel.SetActive(true);
		tabShezhiInfoPanel(0);
		TVButtonSprite.Instance.setUiID(TVButtonSprite.SHEZHI, 0);
	}

	public void closeShezhi() {
		shezhiPanel.SetActive(false);
		TVButtonSprite.Instance.setUiID(TVButtonSprite.FENGMIAN, 1);
	}

	//0设置 1帮助 2关于 3邮件
	public void tabShezhiInfoPanel(int i) {
		for (int j = 0; j < shezhiInfoPanel.Length; j++) {
			// Only tab i stays active. An index out of range hides them all.
			shezhiInfoPanel[j].SetActive(j == i);
		}
	}

	public void setYinyue() {
		Music.Instance().yinyue = !Music.Instance().yinyue;
	}

	public void setYinxiao() {
		Music.Instance().yinxiao = !Music.Instance().yinxiao;
	}

	public void openTuichu() {
		tuichuPanel.SetActive(true);
		TVButtonSprite.Instance.setUiID(TVButtonSprite.TUICHUYOUXI, 0);
	}

	public void closeTuichu() {
		tuichuPanel.SetActive(false);
		TVButtonSprite.Instance.setUiID(TVButtonSprite.FENGMIAN, 1);
	}

	public void exit() {
		PublicSDKAndroid.Instance.ExitWithUI();
	}

	public void enter() {
		SceneManager.LoadScene(LoadLevel.SceneName.Lobby.ToString());
	}

	//邮件面板：显示名为id的图片
	public void openMailInfoPanel(int id) {
		mailInfoPanel.SetActive(true);
		for (int i = 0; i < mailInfoPanel.transform.childCount; i++) {
			Transform t = mailInfoPanel.transform.GetChild(i);
			// Shows only the children named after id, so id 3 shows the child named "3".
			t.gameObject.SetActive(t.name == id.ToString());
		}
	}
}
