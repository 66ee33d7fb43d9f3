// Scene builder of Lobby and Map: screens with markers, panels, lists, the model set, money labels and the shop.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes {
	static void BuildLobby() {
		GameObject ui = Obj("LobbyUI");
		LobbyMoney(ui);
		GameObject xq = Obj("xiangqingPanel", ui, false);
		GameObject[] lists = new GameObject[3];
		Scrollbar[] bars = new Scrollbar[3];
		for (int k = 0; k < 3; k++) {
			lists[k] = Obj("list" + k, xq);
			bars[k] = Obj("listScrollbar" + k, lists[k]).AddComponent<Scrollbar>();
			for (int i = 0; i < 5; i++) {
				GameObject it = Obj(i.ToString(), lists[k]);
				if (k == 0) it.AddComponent<HeroList>();
				else if (k == 1) it.AddComponent<FuwuqiList>();
				else it.AddComponent<LiaojiList>();
			}
		}
		// The model set as LoadModelUI reads it: root = camera, children 1-20 = hero, baozou, fuwuqi, liaoji models.
		GameObject moxing = Obj("moxing", null, false);
		for (int i = 0; i <= 20; i++) Obj("moxing" + i, moxing, false);
		Make<LoadModelUI>("LoadModelUI", ui, m => { m.player = Obj("player", null, false); m.Model = new[] { moxing }; });
		Make<Lobby>("Lobby", ui, l => {
			l.lobby_shou = Markers("lobby_shou", 29, ui);
			l.xiangqingPanel = xq;
			l.listPanel = lists;
			l.listScrollbar = bars;
		});
	}

	static void BuildMap() {
		GameObject ui = Obj("MapUI");
		LobbyMoney(ui);
		GameObject info = Obj("levelInfoPanel", ui, false);
		GameObject[] items = new GameObject[4];
		for (int i = 0; i < 4; i++) items[i] = Obj("item" + i, info);
		Make<Map>("Map", ui, m => {
			m.map_shou = Markers("map_shou", 49, ui);
			m.item = items;
			m.scrollbar = Obj("mapScrollbar", ui).AddComponent<Scrollbar>();
			m.levelInfoPanel = info;
			m.yingchuangPanel = Obj("yingchuangPanel", ui, false);
		});
	}

	// Shop first, so Scenes.Focus finds its marker before the screen's.
	static void LobbyMoney(GameObject ui) {
		Make<Gold>("Gold", ui, g => g.text = Label("goldText", g.gameObject));
		Make<Diamond>("Diamond", ui, d => d.text = Label("diamondText", d.gameObject));
		BuildShop(ui);
	}
}
