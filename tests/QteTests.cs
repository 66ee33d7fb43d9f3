// Tests of the boss QTE and of TalkAction's flags.
using UnityEngine;
using Xunit;

/// <summary>
/// Runs the boss QTE from a loaded Game scene. BossTo20 removes the three small planes, puts Shot
/// on the QTE cannon, hits the boss down to a fifth of its full hp, and plays frames up to the
/// order clicks. Each test then answers with clicks and checks QTEManager's result along with the
/// boss, player and guide state. Shot.n counts Shot's Awake calls, so the tests can tell how often
/// a Shot component came up. The last test checks TalkAction's two flag setters.
/// </summary>
public class QteTests {
	class Shot : MonoBehaviour {
		public static int n;
		void Awake() { n++; }
	}

	static Enemy Boss() { return (Enemy)LevelManage._instance.bossPlane; }

	// Loads the stage, clears the small planes (their shots would hit the player), hits the boss to 20% and plays the QTE up to its order-click event.
	static void BossTo20() {
		Kit.Load("Game");
		for (int i = 0; i < 3; i++) Object.Destroy(GameObject.Find("Enemy" + i));
		Shot.n = 0;
		QTEManager.Instance.effect.GetComponent<QTEEffect2>().cannon.AddComponent<Shot>();
		// A hit of hp - plane.hp / 5 leaves exactly a fifth of the full hp; with hp and plane.hp
		// both 1000, the hit is 800 and leaves 200.
		Boss().Hit(Boss().hp - Boss().plane.hp / 5);
		Assert.True(QTEManager.Instance.isRunning);
		Kit.Frames(110);
	}

	[Fact]
	public void OrderClicksRightWinAndKillTheBoss() {
		BossTo20();
		// After 110 frames, the QTE sits at index 2 with every button shown.
		Assert.Equal(2, QTEManager.Instance.index);
		Assert.All(QTEButtonUIManage._Instance.buttons, b => Assert.True(b.activeSelf));
		Kit.Keys("click 0", "click 1", "click 2");
		Kit.Frames(60);
		Assert.False(QTEManager.Instance.isRunning);
		Assert.True(QTEManager.Instance.qteResult);
		Assert.True(Boss().hp <= 0);
		Assert.False(PresentPlayer._Instance.GetComponent<Rigidbody>().isKinematic);
		Assert.Equal(1, Shot.n);
	}

	[Fact]
	public void WrongClickAndTimeOutLoseThenTheQteComesAgain() {
		BossTo20();
		int hp = PresentPlayer._Instance.hp;
		Kit.Keys("click 1");
		Kit.Frames(60);
		// A wrong first click is expected to move index to 6 while button 0 stays shown.
		Assert.Equal(6, QTEManager.Instance.index);
		Assert.True(QTEButtonUIManage._Instance.buttons[0].activeSelf);
		Kit.Keys("click 0", "click 0");
		Kit.Frames(210);
		Assert.False(QTEManager.Instance.isRunning);
		Assert.False(QTEManager.Instance.qteResult);
		// A lost QTE leaves the boss at 20% of full hp, truncated to an int, and costs the player
		// 50 hp.
		Assert.Equal((int)(Boss().plane.hp * 0.2f), Boss().hp);
		Assert.Equal(hp - 50, PresentPlayer._Instance.hp);
		Boss().Hit(1);
		// Any further hit while the boss is at 20% starts the QTE again.
		Assert.True(QTEManager.Instance.isRunning);
		Kit.Frames(110);
		Assert.Equal(2, Shot.n);
	}

	[Fact]
	public void TutorialQteIsOneClickAndOnlyAdvancesTheGuide() {
		GameData.isteaching = true;
		try {
			int guide = GameData.guideProgress;
			BossTo20();
			Assert.False(GuideControl.instance.mask.activeSelf);
			Assert.False(teachingManager._Instance.camera.activeSelf);
			Assert.False(QTEButtonUIManage._Instance.buttons[1].activeSelf);
			Kit.Keys("click 0");
			Kit.Frames(60);
			Assert.True(QTEManager.Instance.qteResult);
			Assert.True(Boss().hp > 0);
			Assert.Equal(guide + 1, GameData.guideProgress);
			Assert.True(GuideControl.instance.mask.activeSelf);
			Assert.True(teachingManager._Instance.camera.activeSelf);
		} finally {
			// The finally block resets isteaching so later tests run outside the tutorial.
			GameData.isteaching = false;
		}
	}

	[Fact]
	public void TalkActionSetsTalkingControlsFlags() {
		TalkingControl tc = Scenes.Make<TalkingControl>("TalkingControl");
		TalkAction ta = Scenes.Make<TalkAction>("TalkAction");
		ta.finishLeft();
		// finishLeft sets only the left flag.
		Assert.True(tc.isDoTalkLeftBackFinish);
		Assert.False(tc.isDoTalkRightBackFinish);
		ta.finishRight();
		Assert.True(tc.isDoTalkRightBackFinish);
	}
}
