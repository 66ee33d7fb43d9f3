/*
 * Displays a diamond count in a UI Text; Start stores this as the static instance so callers can
 * reach updateText.
 */
using UnityEngine.UI;
using UnityEngine;

public class Diamond : MonoBehaviour {
    private static Diamond instance;
    public Text text;
    void Start() {
        instance = this;
        updateText(GameData.diamond);
    }
    /// <summary>
    /// Returns null until Start has run.
    /// </summary>
    public static Diamond Instance() {
        return instance;
    }

    public void updateText(int num) {
        if (text != null) {
            text.text = num + string.Empty;
        }
    }
}
