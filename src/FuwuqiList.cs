using UnityEngine;

public class FuwuqiList : MonoBehaviour {
    private Transform obj;
    private int id;

    // Use this for initialization
    void Start() {
        obj = transform;
        // The object's name must be an integer, or int.Parse throws and id is never set.
        id = int.Parse(obj.name);
    }

    // Update is called once per frame
    void Update() {

    }

    public void click() {
        Music.Instance().playSound(0);
        Lobby.Instance.tabFuwuqi(id);
    }
}
