// Builds the Loading scene: the two sliding panels and the progress bar.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes {
	static void BuildLoading() {
		Make<Loading>("Loading", null, l => {
			l.topPanel = Obj("topPanel");
			l.topPanel.AddComponent<RectTransform>();
			l.bottomPanel = Obj("bottomPanel");
			l.bottomPanel.AddComponent<RectTransform>();
			l.jindutiao = Obj("jindutiao").AddComponent<Image>();
		});
	}
}
