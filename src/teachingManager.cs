// Tutorial manager: its camera is hidden while a QTE runs in the tutorial.
using UnityEngine;

public class teachingManager : MonoBehaviour
{
    public static teachingManager _Instance;
    public new GameObject camera;

    void Awake()
    {
        _Instance = this;
    }
}
