// Tests of the data and services: Loading, the stage's scenery, saving, the Talk tables, the money labels.
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Exercises data and service code directly rather than through the remote: Loading's sliding
/// panels and progress bar, the stage's two scrolling map pieces, the GameBean save round trip
/// through PlayerPrefs, Talk table lookups, and the Gold and Diamond labels. Each test sets the
/// GameData statics it depends on before it loads a scene or calls the code.
/// </summary>
public class DataTests {
	[Fact]
	public void LoadingSlidesPlaysChapterMusicAndLoads() {
		Scenes.Boot();
		Music.Instance().playMusic(0);
		GameData.guanID = 13;
		LoadLevel.loadLevel(LoadLevel.SceneName.Map);
		Kit.Frames(1);
		Loading l = Loading.Instance;
		RectTransform top = l.topPanel.GetComponent<RectTransform>(), bottom = l.bottomPanel.GetComponent<RectTransform>();
		// With guanID 13, the loader is expected to switch from track 0 to track 2 within the
		// first frame.
		Assert.Equal(2, Music.Instance().curMusic);
		Assert.True(top.anchoredPosition.y > 0 && bottom.anchoredPosition.y < 0);
		Kit.Frames(40);
		// After 40 frames, the top and bottom panels must have closed to exactly 138.5 below and
		// above their anchors.
		Assert.Equal(-138.5f, top.anchoredPosition.y);
		Assert.Equal(138.5f, bottom.anchoredPosition.y);
		Kit.Frames(3);
		// Three more frames fill the bar and hand over to the Map scene.
		Assert.True(l.jindutiao.fillAmount > 0.99f);
		Assert.Equal("Map", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void StageAddsHudAndScrollsLeapfroggingPieces() {
		GameData.guanID = 0;
		GameData.bgSpeed = 10;
		Kit.Load("Game");
		Assert.True(GameHUD.Instance);
		SceneController sc = SceneController.Instance;
		Transform a = sc.curMap[0].transform, b = sc.curMap[1].transform;
		// The second piece starts at the first piece's End marker, so the two pieces join without
		// a gap.
		Assert.Equal(a.Find("End").position, b.position);
		float x = a.position.x;
		LevelControl._Instance.isPause = true;
		Kit.Frames(10);
		Assert.Equal(x, a.position.x);
		LevelControl._Instance.isPause = false;
		Kit.Frames(10);
		// With bgSpeed 10, ten running frames are expected to shift the piece left by 2, compared
		// to 3 decimals.
		Assert.Equal(x - 2, a.position.x, 3);
		Kit.Frames(100);
		// After 100 more frames, the first piece has moved to the End of the second piece, and
		// curIndex has advanced to 1.
		Assert.Equal(1, sc.curIndex);
		Assert.Equal(b.Find("End").position.x, a.position.x, 3);
	}

	[Fact]
	public void SaveThenLoadGivesBackProgress() {
		// An empty save string makes load fall back to defaults: hero 0 owned and equipped, hero 1
		// not owned, and 37 level records.
		PlayerPrefs.SetString("GameBean", "");
		GameBean.load();
		Assert.True(GameBean.heroBean[0].yongyou == 1 && GameBean.heroBean[0].zhuangbei == 1 && GameBean.heroBean[1].yongyou == 0);
		Assert.Equal(37, GameBean.levelBean.Length);
		GameData.gold = 1234;
		GameData.diamond = 56;
		GameData.itemNum = new int[] { 0, 3, 2, 0 };
		GameBean.heroBean[2].lv = 4;
		GameBean.liaojiBean[1].zhuangbei = 1;
		GameBean.levelBean[5].starYX = 3;
		GameBean.save();
		// Zeroing the fields before load proves that the values come back from the saved string
		// and not from memory.
		GameData.gold = GameData.diamond = 0;
		GameData.itemNum = new int[4];
		GameBean.heroBean[2].lv = GameBean.liaojiBean[1].zhuangbei = GameBean.levelBean[5].starYX = 0;
		GameBean.load();
		Assert.Equal(new[] { 1234, 56, 4, 1, 3 }, new[] { GameData.gold, GameData.diamond, GameBean.heroBean[2].lv, GameBean.liaojiBean[1].zhuangbei, GameBean.levelBean[5].starYX });
		Assert.Equal(new[] { 0, 3, 2, 0 }, GameData.itemNum);
	}

	[Fact]
	public void TalkLooksUpItsTables() {
		Talk t = Talk.Instance;
		Assert.Equal(new[] { "1", "2" }, t.getTalkData("1").talkID);
		Assert.Equal("收到，准备战斗。", t.getTalkTxt("2"));
		Assert.Equal(2, t.talkName.Length);
		// An unknown id gives null data and empty text.
		Assert.Null(t.getTalkData("9"));
		Assert.Equal("", t.getTalkTxt("9"));
	}

	[Fact]
	public void MoneyLabelsFollowChanges() {
		GameData.gold = 700;
		GameData.diamond = 40;
		Kit.Load("Lobby");
		Assert.Equal("700", Gold.Instance().text.text);
		Assert.Equal("40", Diamond.Instance().text.text);
		GameBean.addGold(-200);
		GameBean.addDiamond(15);
		Assert.Equal("500", Gold.Instance().text.text);
		Assert.Equal("55", Diamond.Instance().text.text);
		// Each change is also written into the GameBean save string.
		Assert.Contains("\"gold\":500", PlayerPrefs.GetString("GameBean", ""));
	}
}
