// Tutorial guide: its mask is hidden while a QTE runs in the tutorial.
using UnityEngine;

public class GuideControl : MonoBehaviour
{
    public static GuideControl instance;
    public GameObject mask;

    void Awake()
    {
        instance = this;
    }
}
