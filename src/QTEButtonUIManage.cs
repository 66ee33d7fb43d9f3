// QTE buttons: order clicks, continuous clicks or one tutorial click decide winType for QTEManager.
using UnityEngine;
using System.Collections;

public class QTEButtonUIManage : MonoBehaviour
{
    public static QTEButtonUIManage _Instance;

    public BeginType winType = BeginType.None;
    public GameObject[] buttons;//按钮，按序号顺序点击
    public float time = 3;//限时
    public int clickNum = 10;//连点次数
    ConditionType mode;
    int count;

    void Awake()
    {
        _Instance = this;
    }

    public void OrderClickButtonFun()//按序点击
    {
        Begin(ConditionType.OrderClickButton, buttons.Length);
        StartCoroutine(TimeOut());
    }

    public void ContinuousClick()//连续点击
    {
        Begin(ConditionType.ContinuousClick, 1);
        StartCoroutine(TimeOut());
    }

    public void OneClick(Vector3 position)//教学：单个按钮
    {
        Begin(ConditionType.Normal, 1);
        buttons[0].transform.localPosition = position;
    }

    /// <summary>
    /// Resets count and winType and shows the first shown buttons. Order mode shows all of them and
    /// the other modes only the first; only OneClick starts no time limit.
    /// </summary>
    void Begin(ConditionType type, int shown)
    {
        mode = type;
        count = 0;
        winType = BeginType.None;
        for (int i = 0; i < buttons.Length; i++)
        {
            buttons[i].SetActive(i < shown);
        }
    }

    public void ClickButton(int n)//按钮点击
    {
        // In order mode click n must equal the clicks so far. After buttons 0 and 1, only button 2
        // goes on, and any other button fails.
        if (mode == ConditionType.OrderClickButton && n != count)
        {
            End(BeginType.Fail);
            return;
        }
        count++;
        // Normal mode wins on its one click, order mode when every button is clicked, and
        // continuous mode after clickNum clicks (10 by default).
        if (mode == ConditionType.Normal || count >= (mode == ConditionType.OrderClickButton ? buttons.Length : clickNum))
        {
            End(BeginType.Win);
        }
        else if (mode == ConditionType.OrderClickButton)
        {
            buttons[n].SetActive(false);
        }
    }

    IEnumerator TimeOut()
    {
        yield return new WaitForSeconds(time);
        End(BeginType.Fail);
    }

    void End(BeginType type)
    {
        // Stopping the timeout here keeps a later Fail from overwriting a win.
        StopAllCoroutines();
        for (int i = 0; i < buttons.Length; i++)
        {
            buttons[i].SetActive(false);
        }
        winType = type;
    }
}
