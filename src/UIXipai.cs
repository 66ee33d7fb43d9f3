/*
 * Sets GameHUD.actionEnd and calls TVButtonSprite.setUiID with CHOUJIANG and 0.
 */
using UnityEngine;
//动画结束回调
public class UIXipai : MonoBehaviour 
{
    public void OnComplete()
    {
        GameHUD.Instance.actionEnd = true;
        TVButtonSprite.Instance.setUiID(TVButtonSprite.CHOUJIANG, 0);
    }

    

}
