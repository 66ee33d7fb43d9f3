// Tests of the cover screen (sign-in, settings, mail, exit) and of the shop, driven by the remote.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Drives the cover and shop screens through Kit.Keys, checking the focus names from Scenes.Focus,
/// panel visibility, and the GameData and PlayerPrefs values that each press changes. Cover loads
/// the Start scene and returns StartHUD.Instance, so each cover test begins on a freshly loaded
/// screen; the shop test loads Lobby instead. Statics such as GameData, StartHUD.startMusic and
/// UnityPlayer.paid carry over between tests, so each test sets the values it reads before pressing
/// keys.
/// </summary>
public class CoverShopTests {
	static StartHUD Cover() {
		Kit.Load("Start");
		return StartHUD.Instance;
	}

	[Fact]
	public void CoverFocusOkAndBack() {
		// Setting startMusic true and curMusic to -1 lets the test see the cover start track 0 and
		// clear the flag while it loads.
		StartHUD.startMusic = true;
		Music.Instance().curMusic = -1;
		StartHUD h = Cover();
		Assert.Equal(0, Music.Instance().curMusic);
		Assert.False(StartHUD.startMusic);
		Assert.Equal("fengmian_shou[2]", Scenes.Focus());
		Kit.Keys("left", "ok");
		Assert.True(h.shezhiPanel.activeSelf);
		Kit.Keys("back", "left", "ok");
		Assert.False(h.shezhiPanel.activeSelf);
		Assert.True(h.qiandaoPanel.activeSelf);
		Kit.Keys("back", "back");
		Assert.True(h.tuichuPanel.activeSelf);
		Assert.Equal("tuichu_shou[0]", Scenes.Focus());
		Kit.Keys("right", "ok", "right", "right");
		Assert.False(h.tuichuPanel.activeSelf);
		Assert.Equal("fengmian_shou[2]", Scenes.Focus());
		Kit.Keys("ok");
		Assert.Equal("Lobby", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void SignInOnceADayAndMakeUp() {
		Cover();
		PlayerPrefs.SetInt("qiandaoDay", 0);
		// Dating the last sign-in three days back makes today's sign-in due and leaves a missed
		// day that can be made up.
		PlayerPrefs.SetString("qiandaoDate", DateTime.Today.AddDays(-3).ToString("yyyy-MM-dd"));
		GameData.gold = 0;
		GameData.diamond = 15;
		Kit.Keys("left", "left", "ok", "left", "ok");
		// The sign-in pays 100 gold, and the made-up day costs 10 diamonds, taking 15 down to 5.
		Assert.Equal(100, GameData.gold);
		Assert.Equal(5, GameData.diamond);
		// A second press on the same day must pay nothing more.
		Kit.Keys("ok");
		Assert.Equal(100, GameData.gold);
		Kit.Keys("right", "ok", "ok");
		Assert.Equal(300, GameData.gold);
		Assert.Equal(2, PlayerPrefs.GetInt("qiandaoDay", 0));
		// Even with 50 diamonds on hand, a further try once qiandaoDay is 2 must leave both gold
		// and diamonds unchanged.
		GameData.diamond = 50;
		Kit.Keys("left", "ok");
		Assert.Equal(300, GameData.gold);
		Assert.Equal(50, GameData.diamond);
	}

	[Fact]
	public void SettingsTabsAndSwitches() {
		StartHUD h = Cover();
		Kit.Keys("left", "ok");
		Assert.True(h.shezhiInfoPanel[0].activeSelf);
		Kit.Keys("down", "down", "ok");
		Assert.True(h.shezhiInfoPanel[2].activeSelf);
		Assert.False(h.shezhiInfoPanel[0].activeSelf);
		bool yinyue = Music.Instance().yinyue, yinxiao = Music.Instance().yinxiao;
		Kit.Keys("up", "up", "right", "ok");
		Assert.Equal("shezhi_shou[5]", Scenes.Focus());
		Assert.Equal(!yinyue, Music.Instance().yinyue);
		Kit.Keys("down");
		Assert.Equal("shezhi_shou[6]", Scenes.Focus());
		Kit.Keys("ok");
		Assert.Equal(!yinxiao, Music.Instance().yinxiao);
	}

	[Fact]
	public void ExitQuits() {
		Cover();
		Kit.Keys("back", "ok");
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void MailOpenAndDelete() {
		StartHUD h = Cover();
		Kit.Keys("left", "ok", "down", "down", "down", "ok");
		Transform box = h.shezhiInfoPanel[3].transform;
		box.Find("2").GetComponent<Youjian>().open();
		Assert.True(h.mailInfoPanel.activeSelf);
		Assert.True(h.mailInfoPanel.transform.Find("2").gameObject.activeSelf);
		Assert.False(h.mailInfoPanel.transform.Find("1").gameObject.activeSelf);
		box.Find("2").GetComponent<Youjian>().delete();
		// Destroy takes effect at the end of a frame, so one frame must run before Find can return
		// null.
		Kit.Frames(1);
		Assert.Null(box.Find("2"));
	}

	[Fact]
	public void ShopGoldPacksAndBilling() {
		Lobby.up = false;
		Kit.Load("Lobby");
		GameData.gold = 0;
		GameData.diamond = 15;
		Kit.Keys("up", "left", "ok", "right", "ok");
		Assert.Equal("gold_shou[2]", Scenes.Focus());
		// With only 15 diamonds on hand, reaching gold_shou[2] buys nothing.
		Assert.Equal(15, GameData.diamond);
		Kit.Keys("left", "ok");
		// The pack to the left trades 10 diamonds for 1000 gold, so 15 diamonds drop to 5.
		Assert.Equal(1000, GameData.gold);
		Assert.Equal(5, GameData.diamond);
		Kit.Keys("back");
		Assert.False(Shop.Instance.panel[0].activeSelf);
		Kit.Keys("right", "ok", "ok");
		Assert.True(Shop.Instance.panel[1].activeSelf);
		Assert.Equal(5, GameData.diamond);
		// paid makes billing answer as paid and adds 60 diamonds (5 to 65); the finally block
		// clears it so later tests see unpaid billing.
		UnityPlayer.paid = true;
		try {
			Kit.Keys("ok");
		} finally {
			UnityPlayer.paid = false;
		}
		Assert.Equal(65, GameData.diamond);
	}
}
