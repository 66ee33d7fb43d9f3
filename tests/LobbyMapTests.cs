// Tests of the Lobby and Map screens, driven by the remote as the TV box does.
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Walks the Lobby and Map screens by remote from a known state that Fresh builds: new hero, fuwuqi
/// and liaoji records for 5 slots, 37 new level records, hero 0 owned and equipped, and the given
/// gold and diamonds. The tests then check focus names, panel and model visibility, the Lobby's
/// selected ids, and the gold, diamond and bean values that each purchase changes. BuyEquipUpMax
/// ends with GameBean.load to show those changes were saved.
/// </summary>
public class LobbyMapTests {
	static void Fresh(int gold, int diamond) {
		for (int i = 0; i < 5; i++) {
			GameBean.heroBean[i] = new HeroBean();
			GameBean.fuwuqiBean[i] = new ZhuangbeiBean();
			GameBean.liaojiBean[i] = new ZhuangbeiBean();
		}
		for (int i = 0; i < 37; i++) GameBean.levelBean[i] = new LevelBean();
		GameBean.heroBean[0].yongyou = GameBean.heroBean[0].zhuangbei = 1;
		GameData.gold = gold;
		GameData.diamond = diamond;
		GameData.levelType = 0;
		GameData.itemNum = new int[4];
		GameData.guideProgressUI = 3;
		// Fresh resets these statics because other tests can leave them set.
		Lobby.up = false;
	}

	[Fact]
	public void BrowseListsModelsAndForm() {
		Fresh(0, 0);
		Kit.Load("Lobby");
		Lobby l = Lobby.Instance;
		Assert.Equal("lobby_shou[28]", Scenes.Focus());
		Assert.True(l.moxingOK && l.moxingCamera.activeSelf && l.moxingHero[0].activeSelf);
		Kit.Keys("left", "left", "left", "ok", "up");
		Assert.Equal(2, l.xiangqingCommand);
		Assert.Equal("lobby_shou[18]", Scenes.Focus());
		Kit.Keys("ok", "left", "down", "down", "down");
		Assert.Equal(1, l.heroType);
		Assert.Equal("lobby_shou[6]", Scenes.Focus());
		Assert.Equal(0, l.listScrollbar[0].value);
		Kit.Keys("ok");
		Assert.True(l.moxingHeroBaozou[3].activeSelf);
		Assert.False(l.moxingHeroBaozou[0].activeSelf || l.moxingHero[3].activeSelf);
		Kit.Keys("down", "down", "right", "right", "ok", "left", "left", "up", "up", "ok");
		Assert.True(l.listPanel[1].activeSelf && !l.listPanel[0].activeSelf);
		Assert.Equal(3, l.fuwuqiID);
		Assert.True(l.moxingFuwuqi[3].activeSelf && !l.moxingHeroBaozou[3].activeSelf);
		Kit.Keys("down", "down", "right", "right", "right", "ok");
		Music.Instance().yinxiao = true;
		// A one-sample clip is placed in sounds[0] so the click's sound can be matched by
		// reference.
		AudioClip tap = Music.Instance().sounds[0] = AudioClip.Create("tap", 1, 1, 44100, false);
		l.listPanel[2].transform.GetChild(3).GetComponent<LiaojiList>().click();
		// sound is a private field of Music, read through reflection to get the clip last passed
		// to PlayOneShot.
		AudioSource sound = (AudioSource)typeof(Music).GetField("sound", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(Music.Instance());
		Assert.Same(tap, sound.lastOneShot);
		Assert.Equal(2, l.liaojiID);
		Assert.True(l.moxingLiaoji[2].activeSelf);
		Kit.Keys("back");
		Assert.False(l.xiangqingPanel.activeSelf);
		Assert.Equal("lobby_shou[28]", Scenes.Focus());
		Kit.Keys("back");
		Assert.Equal("Start", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void BuyEquipUpMax() {
		Fresh(3500, 100);
		Kit.Load("Lobby");
		Kit.Keys("left", "left", "left", "ok", "up", "left", "down", "ok", "right", "right");
		Assert.Equal(1, Lobby.Instance.heroID);
		Assert.Equal("lobby_shou[20]", Scenes.Focus());
		Kit.Keys("ok");
		Assert.Equal(1, GameBean.heroBean[1].yongyou);
		// Buying hero 1 takes 3000 of the 3500 gold.
		Assert.Equal(500, GameData.gold);
		Assert.Equal("lobby_shou[21]", Scenes.Focus());
		Kit.Keys("ok");
		Assert.Equal(1, GameBean.heroBean[1].zhuangbei);
		Assert.Equal(0, GameBean.heroBean[0].zhuangbei);
		Assert.Equal("lobby_shou[22]", Scenes.Focus());
		Kit.Keys("ok", "ok");
		// These two presses take 300 gold, from 500 to 200, and bring hero 1 to lv 1.
		Assert.Equal(1, GameBean.heroBean[1].lv);
		Assert.Equal(200, GameData.gold);
		Assert.Equal("lobby_shou[22]", Scenes.Focus());
		Kit.Keys("right", "ok");
		Assert.Equal(9, GameBean.heroBean[1].lv);
		// Maxing with diamonds spends 80 of the 100 and jumps hero 1 to lv 9.
		Assert.Equal(20, GameData.diamond);
		Kit.Keys("left", "ok");
		Assert.Equal("lobby_shou[28]", Scenes.Focus());
		Assert.Equal(9, GameBean.heroBean[1].lv);
		// too little gold for hero 3: nothing changes
		Kit.Keys("left", "left", "left", "up", "left", "down", "down", "ok", "right", "right", "ok");
		Assert.Equal(2, Lobby.Instance.heroID);
		// Focus reaches hero 2, but 200 gold is too little, so ownership and gold stay unchanged.
		Assert.Equal(0, GameBean.heroBean[2].yongyou);
		Assert.Equal(200, GameData.gold);
		// Reloading from the save shows that the purchases and the upgrade were stored.
		GameBean.load();
		Assert.Equal(9, GameBean.heroBean[1].lv);
		Assert.Equal(1, GameBean.heroBean[1].zhuangbei);
		Assert.Equal(200, GameData.gold);
	}

	[Fact]
	public void MapTabsDetailItemsStart() {
		Fresh(600, 0);
		GameBean.levelBean[0].star = GameBean.levelBean[1].star = 1;
		Kit.Load("Map");
		Map m = Map.Instance;
		// Stars on levels 0 and 1 make guanNum 2.
		Assert.Equal(2, m.guanNum);
		Assert.Equal("map_shou[5]", Scenes.Focus());
		Kit.Keys("right", "ok");
		// The scrollbar is expected at exactly 3/35 (about 0.0857) after this move.
		Assert.Equal(3 / 35f, m.scrollbar.value);
		Assert.False(m.levelInfoPanel.activeSelf);
		Assert.Equal("map_shou[6]", Scenes.Focus());
		Kit.Keys("left", "ok");
		Assert.Equal(2, GameData.guanID);
		Assert.Equal("map_shou[46]", Scenes.Focus());
		Kit.Keys("up", "right", "left", "ok");
		Assert.Equal(1, GameData.itemNum[1]);
		// The item buy takes 500 of the 600 gold.
		Assert.Equal(100, GameData.gold);
		Kit.Keys("back");
		Assert.False(m.levelInfoPanel.activeSelf);
		Assert.Equal("map_shou[5]", Scenes.Focus());
		// too weak for stage 3: yingchuang, then back to upgrade
		Kit.Keys("ok", "ok");
		Assert.True(m.yingchuangPanel.activeSelf);
		Assert.Equal("map_shou[47]", Scenes.Focus());
		Kit.Keys("right", "ok");
		Assert.Equal("Lobby", SceneManager.GetActiveScene().name);
		// Choosing to upgrade arrives in Lobby with xiangqingCommand 2, the same value
		// BrowseListsModelsAndForm reaches.
		Assert.Equal(2, Lobby.Instance.xiangqingCommand);
		Kit.Load("Map");
		Kit.Keys("down", "right", "ok");
		Assert.Equal(1, GameData.levelType);
		// No levelType 1 records have stars, so guanNum is 0.
		Assert.Equal(0, Map.Instance.guanNum);
		Kit.Keys("up");
		Assert.Equal("map_shou[3]", Scenes.Focus());
		Kit.Keys("up", "back");
		Assert.Equal("Lobby", SceneManager.GetActiveScene().name);
		// yingchuang, then start anyway
		GameData.levelType = 0;
		Kit.Load("Map");
		Kit.Keys("ok", "ok");
		Assert.Equal("map_shou[47]", Scenes.Focus());
		Kit.Keys("ok");
		Assert.Equal("Loading", SceneManager.GetActiveScene().name);
		// Starting anyway goes through Loading with Game queued as the next scene.
		Assert.Equal(LoadLevel.SceneName.Game, LoadLevel.sceneName);
	}
}
