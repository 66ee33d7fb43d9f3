/*
 * Slides this object left at GameData.bgSpeed units per second and stays still while LevelControl
 * reports a pause.
 */
using UnityEngine;

public class ScrollMove : MonoBehaviour {
    //道具移动
    private Transform myTransform;
    void Start()
    {
        myTransform = transform;//对本身的缓存
    }

    void Update()
    {

        if (LevelControl._Instance != null && LevelControl._Instance.isPause)
        {
            return;
        }


        myTransform.position += Vector3.left * GameData.bgSpeed * Time.deltaTime;//移动速度

    }
}
