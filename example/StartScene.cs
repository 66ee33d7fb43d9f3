// Scene builder of the Start scene (cover, sign-in, settings with mail, exit) and of the shop used in Lobby and Map.
using UnityEngine;

public static partial class Scenes {
	//对话框的标记先建，打开时Focus先找到它们
	static void BuildStart() {
		// Runs when the Start scene loads. Each dialog's markers are children of its inactive
		// panel, so Focus only sees them while that panel is open.
		Make<StartHUD>("StartHUD", null, h => {
			GameObject g = h.gameObject;
			h.qiandaoPanel = Obj("qiandao", g, false);
			h.fengmian_qiandao_shou = Markers("qiandao_shou", 3, h.qiandaoPanel);
			h.shezhiPanel = Obj("shezhi", g, false);
			h.fengmian_shezhi_shou = Markers("shezhi_shou", 7, h.shezhiPanel);
			h.shezhiInfoPanel = new GameObject[4];
			for (int i = 0; i < 4; i++) h.shezhiInfoPanel[i] = Obj("shezhiInfo" + i, h.shezhiPanel, false);
			// The mail info panel is nested inside the fourth settings info panel.
			h.mailInfoPanel = Obj("mailInfo", h.shezhiInfoPanel[3], false);
			// For ids 1-3, a Youjian entry under the info panel is paired with a hidden object of
			// the same name under mailInfo.
			for (int id = 1; id <= 3; id++) {
				Obj(id.ToString(), h.shezhiInfoPanel[3]).AddComponent<Youjian>();
				Obj(id.ToString(), h.mailInfoPanel, false);
			}
			h.tuichuPanel = Obj("tuichu", g, false);
			h.fengmian_tuichu_shou = Markers("tuichu_shou", 2, h.tuichuPanel);
			h.fengmian_shou = Markers("fengmian_shou", 3, g);
		});
	}

	/// <summary>
	/// LobbyMoney calls this before the screen builds its own markers.
	/// </summary>
	public static void BuildShop(GameObject root) {
		Make<Shop>("Shop", root, s => {
			s.panel = new GameObject[] { Obj("goldShop", s.gameObject, false), Obj("diamondShop", s.gameObject, false) };
			s.gold_shou = Markers("gold_shou", 5, s.panel[0]);
			s.diamond_shou = Markers("diamond_shou", 5, s.panel[1]);
			//商店的标记放在最前，商店打开时Focus显示它们而不是底下界面的
			markers.RemoveRange(markers.Count - 10, 10);
			markers.InsertRange(0, s.gold_shou);
			markers.InsertRange(0, s.diamond_shou);
		});
	}
}
