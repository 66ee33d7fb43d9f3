// Builds the boss QTE's part of the Game scene: camera with the QTE backdrop, QTE buttons, QTEManager's event chain, QTEEffect2 and the tutorial objects.
using UnityEngine;

public static partial class Scenes {
	/// <summary>
	/// BuildGame calls this with its Game root. The camera pair is parented to nothing, so it sits
	/// at scene root.
	/// </summary>
	public static void BuildQTE(GameObject root) {
		// The inner GameCamera, tagged MainCamera, is a child of a parent object also named
		// GameCamera.
		GameObject cam = Obj("GameCamera", Obj("GameCamera"));
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		cam.AddComponent<Animator>();
		GameObject plane = Obj("QTE_beijing_pian", cam);
		// Both backdrop pieces start with their renderers disabled.
		for (int i = 0; i < 2; i++) Obj("pian" + i, plane).AddComponent<MeshRenderer>().enabled = false;
		Make<GuideControl>("GuideControl", root, g => g.mask = Obj("mask", g.gameObject));
		Make<teachingManager>("teachingManager", root, t => t.camera = Obj("TeachCamera", t.gameObject));
		Make<QTEButtonUIManage>("QTEButtonUI", root, u => {
			u.buttons = new GameObject[3];
			// The three buttons start inactive. ClickQte and QteShown act only on those active in
			// the hierarchy.
			for (int i = 0; i < 3; i++) u.buttons[i] = Obj("QTEButton" + i, u.gameObject, false);
		});
		GameObject prefabs = Obj("QTEPrefabs", root, false);
		// The effect is built disabled, so Unity does not run its Update until something enables
		// it. Its timers are 0.5 and 0.8 seconds, with a 0.2 second delay.
		QTEEffect2 fx = Make<QTEEffect2>("QTEEffect", root, e => {
			e.cannon = Obj("Cannon", prefabs);
			e.effect1 = Obj("Lizi", e.gameObject);
			e.effect1.AddComponent<ParticleSystem>();
			e.effect1Timer = 0.5f;
			e.effect1bTimer = 0.8f;
			e.delay0 = 0.2f;
			e.qteEffects = new GameObject[5];
			for (int i = 0; i < 5; i++) e.qteEffects[i] = Obj("TeXie" + i, prefabs);
			e.enabled = false;
		});
		Make<QTEManager>("QTEManager", root, q => {
			q.effect = fx;
			q.speedLine = Obj("SpeedLine", q.gameObject, false);
			q.bossBattleController = new RuntimeAnimatorController();
			q.bossQTEController = new RuntimeAnimatorController();
			q.camera1 = new RuntimeAnimatorController();
			q.camera4 = new RuntimeAnimatorController();
			// 0 start, 1 cannon, 2 order clicks (3 win / 5 fall), 5 fall, 6 clicks to rise (3 win / 4 loss)
			q.events = new[] {
				Ev("kaishi", ConditionType.Normal, 0, 0),
				Ev("paoji", ConditionType.Normal, 0, 0),
				Ev("anniu", ConditionType.OrderClickButton, 3, 5),
				Ev("fanji", ConditionType.Normal, 0, 0),
				Ev("shibai", ConditionType.Normal, 0, 0),
				Ev("daodi", ConditionType.Normal, 0, 0),
				Ev("lianji", ConditionType.ContinuousClick, 3, 4)
			};
			// Only the start event has camera, player and boss animations flagged.
			q.events[0].camHasAnim = q.events[0].playerHasAnim = q.events[0].bossHasAnim = true;
			// Events 3 and 4 end the QTE, and only 3 is marked as success.
			q.events[3].isEnd = q.events[3].isSuccessEvent = q.events[4].isEnd = true;
		});
	}

	/// <summary>
	/// success and failure are indexes into q.events. For example, anniu (index 2) moves to 3 on
	/// success and to 5 on failure.
	/// </summary>
	static QTEEvent Ev(string name, ConditionType type, int success, int failure) {
		return new QTEEvent { name = name, conditionType = type, successEvent = success, failureEvent = failure };
	}

	/// <summary>
	/// n must index buttons (0-2). A hidden button is ignored, so a stray click does nothing.
	/// </summary>
	public static void ClickQte(int n) {
		QTEButtonUIManage ui = QTEButtonUIManage._Instance;
		if (ui.buttons[n].activeInHierarchy) ui.ClickButton(n);
	}
}

public static partial class Scenes {
	/// <summary>The QTE buttons now shown, for the example's status line.</summary>
	public static string QteShown() {
		QTEButtonUIManage ui = QTEButtonUIManage._Instance;
		// Outside the Game scene there is no QTE UI, and the empty result makes Remote.Status
		// leave out qte.
		if (ui == null) return "";
		string s = "";
		for (int i = 0; i < ui.buttons.Length; i++)
			if (ui.buttons[i].activeInHierarchy) s += (s == "" ? "" : ",") + i;
		return s;
	}
}
