// Builds the GameHUD scene: the HUD with its bars, markers, dialogs, the lottery's cards and shuffle, and the boss hp bar.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes {
	static void BuildGameHUD() {
		Make<GameHUD>("GameHUD", null, h => {
			GameObject root = h.gameObject;
			h.topBar = Obj("TopBar", root).AddComponent<RectTransform>();
			h.bottomBar = Obj("BottomBar", root).AddComponent<RectTransform>();
			h.pausePanel = Obj("Pause", root, false);
			h.daojubuzuPanel = Obj("Daojubuzu", root, false);
			h.fuhuoPanel = Obj("Fuhuo", root, false);
			h.losePanel = Obj("Lose", root, false);
			h.winPanel = Obj("Win", root, false);
			h.choujiangPanel = Obj("Choujiang", root, false);
			h.quanbugoumai = Obj("Quanbugoumai", h.choujiangPanel, false);
			h.bossHp = Obj("BossHp", root, false);
			h.bossHp.AddComponent<Image>();
			h.kapai = new Text[6];
			for (int i = 0; i < 6; i++) h.kapai[i] = Label("Kapai" + i, h.choujiangPanel);
			GameObject x = Obj("Xipai", h.choujiangPanel, false);
			x.AddComponent<RectTransform>().anchoredPosition = new Vector2(0, -300);
			h.xipai = x.AddComponent<UIXipai>();
			// marker i lives in the dialog (or the HUD bar) that shows it
			GameObject[] at = { h.pausePanel, h.daojubuzuPanel, h.winPanel, h.losePanel, h.fuhuoPanel, h.choujiangPanel, h.quanbugoumai, h.bottomBar.gameObject };
			string where = "0000111233334455555556777";
			h.game_shou = Markers("game_shou", 25);
			for (int i = 0; i < 25; i++) h.game_shou[i].transform.SetParent(at[where[i] - '0'].transform);
		});
	}
}
