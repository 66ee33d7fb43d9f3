// Tests of the in-game HUD driven by the remote in a loaded Game scene.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Plays the Game scene by remote. Start seeds diamonds and the item counts at index 1 and 2, loads
/// stage 0 and checks the first focus. Die kills the player and checks the pause focus. Until steps
/// frames until a scene becomes active. The tests chain these helpers to walk item use, buying on
/// shortage, revival, retry, the return to Lobby and the win lottery.
/// </summary>
public class HudTests {
	static string Scene() { return SceneManager.GetActiveScene().name; }

	static void Start(int diamond, int bianshen, int hudun) {
		GameData.diamond = diamond;
		GameData.itemNum = new int[] { 0, bianshen, hudun, 0 };
		GameData.guanID = 0;
		GameData.levelType = 0;
		Kit.Load("Game");
		Assert.Equal("game_shou[22]", Scenes.Focus());
	}

	[Fact]
	public void SkillsAndDaojubuzu() {
		// The test starts with 10 diamonds, none of item 1 and one of item 2.
		Start(10, 0, 1);
		Kit.Keys("ok");
		Assert.Equal(0, GameData.itemNum[2]);
		Assert.True(Shield.instance);
		Kit.Keys("right", "ok");
		// With none of item 1, the press moves focus to game_shou[5] instead of using it.
		Assert.Equal("game_shou[5]", Scenes.Focus());
		Kit.Keys("ok", "right", "ok");
		// Buying there turns all 10 diamonds into one of item 1.
		Assert.Equal(new[] { 0, 1, 0, 0 }, GameData.itemNum);
		Assert.Equal(0, GameData.diamond);
		Kit.Keys("up", "ok", "right", "ok");
		Assert.Equal("game_shou[23]", Scenes.Focus());
		Assert.Equal(0, GameData.itemNum[1]);
		Assert.Equal(3, PresentPlayer._Instance.currentBullet[0]);
		Kit.Keys("left", "ok");
		// Now out of both item 1 and diamonds, the press lands on game_shou[5] again.
		Assert.Equal("game_shou[5]", Scenes.Focus());
	}

	static void Die() {
		PresentPlayer._Instance.Hit(1000000);
		Kit.Frames(2);
		Assert.True(LevelControl._Instance.isPause);
		Assert.Equal("game_shou[13]", Scenes.Focus());
	}

	static void Until(string scene) {
		// A transition gets up to 500 frames, then three more so the new scene's start code has
		// run.
		for (int i = 0; i < 500 && Scene() != scene; i++) Kit.Frames(1);
		Kit.Frames(3);
		Assert.Equal(scene, Scene());
	}

	[Fact]
	public void ReviveLoseRetryUpgrade() {
		Start(20, 0, 0);
		Die();
		Kit.Keys("ok");
		// Revival spends all 20 diamonds and resumes play.
		Assert.Equal(0, GameData.diamond);
		Assert.False(PresentPlayer._Instance.IsDeath);
		Assert.False(LevelControl._Instance.isPause);
		Assert.Equal("game_shou[22]", Scenes.Focus());
		Die();
		Kit.Keys("ok");
		// With no diamonds left, the same press leaves the player dead.
		Assert.True(PresentPlayer._Instance.IsDeath);
		Kit.Keys("up", "ok");
		Assert.Equal("game_shou[9]", Scenes.Focus());
		Kit.Keys("left", "ok");
		Until("Loading");
		Until("Game");
		Die();
		Kit.Keys("back", "back");
		Until("Lobby");
		Assert.Equal(2, Lobby.Instance.xiangqingCommand);
	}

	[Fact]
	public void LotteryWinMap() {
		Start(100, 0, 0);
		GameBean.levelBean[0].star = GameBean.levelBean[1].star = 0;
		LevelManage._instance.win();
		Assert.True(GameBean.levelBean[0].star > 0);
		Kit.Keys("wait 60");
		Assert.Equal("game_shou[15]", Scenes.Focus());
		Assert.Equal("", GameHUD.Instance.kapai[0].text);
		Kit.Keys("right", "right", "ok");
		Assert.NotEqual("", GameHUD.Instance.kapai[2].text);
		Assert.Equal("game_shou[14]", Scenes.Focus());
		Kit.Keys("right", "ok");
		int prizes = Array.FindAll(GameHUD.Instance.kapai, k => k.text == "diamond 5").Length;
		// Revealing the rest costs 50 diamonds, and each card reading "diamond 5" adds 5; with two
		// such cards, 100 - 50 + 10 = 60.
		Assert.Equal(100 - 50 + 5 * prizes, GameData.diamond);
		Assert.DoesNotContain(GameHUD.Instance.kapai, k => k.text == "");
		Kit.Keys("back", "ok");
		Until("Map");
		Assert.Equal(1, Map.Instance.guanNum);
	}
}
