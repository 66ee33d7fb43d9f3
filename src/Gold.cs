/*
 * Displays a gold count in a UI Text; Start stores this as the static instance so callers can
 * reach updateText.
 */
using UnityEngine.UI;
using UnityEngine;

public class Gold : MonoBehaviour {
    private static Gold instance;
    public Text text;
    void Start() {
        instance = this;
        updateText(GameData.gold);
    }
    /// <summary>
    /// Returns null until Start has run.
    /// </summary>
    public static Gold Instance() {
        return instance;
    }

    public void updateText(int num) {
        if (text != null) {
            text.text = num + string.Empty;
        }
    }
}
