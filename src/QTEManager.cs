/*
 * Runs a scripted QTE sequence against the boss as a chain of QTEEvent entries. BeginQTE freezes
 * combat, swaps the boss and camera animator controllers and starts event 0. AnimatorPlay then
 * launches delayed coroutines for the current index's animation triggers and moves, plus one
 * controller coroutine. A Normal event waits lastTime, then either ends the sequence or steps to
 * index + 1; a button event waits for QTEButtonUIManage's result and jumps to the event's success
 * or failure index. QTEEffect2 reads isRunning and index each frame to follow progress.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using DG.Tweening;

/// <summary>
/// One inspector-edited step; its position in events is also the name of the animator trigger fired
/// for it.
/// </summary>
[Serializable]
public class QTEEvent//QTE事件结构体
{
    public string name;//事件名称
    public bool isEnd;//是否为终止事件

    public ConditionType conditionType;//选择按钮事件的类型
    public float conditionDelay;//交互类事件下一事件的延时

    /// <summary>
    /// Both are absolute indices into events, not offsets.
    /// </summary>
    public int successEvent;//交互类事件成功则播放的动画段落
    public int failureEvent;//交互类事件失败则播放的动画段落
    public bool isSuccessEvent;//是否为获胜事件

    public bool camHasAnim;//摄像机有无动画
    public float camDelay;//摄像机动画延迟

    public bool playerHasAnim;//玩家有无动画
    public float playerDelay;//玩家动画延迟

    public bool bossHasAnim;//boss有无动画
    public float bossDelay;//boss动画延迟

    public Transform playerMoveTo;//玩家移动位置
    public float playerDuration;//玩家移动时间（默认为移动时间，勾选速度为定值产生变量 ）
    public float playerDelayTime;//玩家移动延迟时间
    /// <summary>
    /// When set, the matching duration is read as a speed, and the move coroutine divides the
    /// distance by it to get the tween time.
    /// </summary>
    public bool playerDurationToSpeed;//玩家移动时间与位置关联的bool值

    public Transform bossMoveTo;//boss移动位置
    public float bossDuration;//boss移动时间（默认为移动时间，勾选速度为定值产生变量 ）
    public float bossDelayTime;//boss移动延迟时间
    public bool bossDurationToSpeed;//boss移动时间与位置关联的bool值

    public Transform bossReadyMove;//boss位置瞬移

    /// <summary>
    /// Seconds NormalEvent waits before ending or advancing; button events do not read it.
    /// </summary>
    public float lastTime = 1;//事件结束后延时
}

public class QTEManager : MonoBehaviour
{
    private static QTEManager instance;

    /// <summary>
    /// True from BeginQTE until an end event finishes.
    /// </summary>
    public bool isRunning = false;//QTE是否在进行
    public bool qteResult;//战斗结果

    public Animator playerAnimator;//玩家动画播放控制器
    public Animator bossAnimator;//boss动画播放控制器
    public Animator cameraAnimator;//摄像机动画播放控制器

    public RuntimeAnimatorController bossBattleController;
    public RuntimeAnimatorController bossQTEController;
    public RuntimeAnimatorController camera1;
    public RuntimeAnimatorController camera4;
    
    [SerializeField]
    public int index = 0;//当前事件序号
    public QTEEvent[] events;//事件数组
    public QTEEffect effect;
    /// <summary>
    /// Blocks BeginQTE from starting a second run; cleared when a run starts and set again only
    /// when an end event completes.
    /// </summary>
    bool QTEflag = true;

    public GameObject speedLine;
    GameObject sceneObj;
    [SerializeField]
    GameObject qtePlane;
    /// <summary>
    /// Returns the instance set by the latest Awake; null before any Awake.
    /// </summary>
    public static QTEManager Instance
    {
        get
        {
            return instance;
        }
    }

    void Awake()
    {
        instance = this;

        // Both scene objects are optional; when one is not found, its show and hide steps are
        // skipped.
        if (GameObject.Find("SceneObj") != null)
        {
            sceneObj = GameObject.Find("SceneObj");
        }
        if (GameObject.Find("GameCamera/GameCamera/QTE_beijing_pian") != null)
        {
            qtePlane = GameObject.Find("GameCamera/GameCamera/QTE_beijing_pian");
        }
    }


    public void BeginQTE()//开启QTE
    {
        if (QTEflag)
        {
            // The player must exist and be alive; otherwise nothing happens and QTEflag stays set.
            if (PresentPlayer._Instance != null && !PresentPlayer._Instance.IsDeath)
            {

                if (GameData.isteaching)
                {

                    GuideControl.instance.mask.SetActive(false);
                    teachingManager._Instance.camera.SetActive(false);
                }

                if (sceneObj != null)
                {
                    sceneObj.SetActive(false);
                }
                if (qtePlane != null)
                {
                    qtePlane.SetActive(true);
                    qtePlane.transform.GetChild(0).GetComponent<MeshRenderer>().enabled = true;
                    qtePlane.transform.GetChild(1).GetComponent<MeshRenderer>().enabled = true;
                    // A DOTween tween fades the second child's tint to clear over 1.5 seconds; the
                    // end of the sequence sets it back to black.
                    qtePlane.transform.GetChild(1).GetComponent<Renderer>().materials[0].DOColor(Color.clear, "_TintColor", 1.5f);
                }

                speedLine.SetActive(true);
                effect.enabled=true;
                isRunning = true;
                QTEflag = false;

                // Animators come from the current player and boss at every start, overwriting the
                // serialized fields.
                playerAnimator = PresentPlayer._Instance.normalanim;

                bossAnimator = LevelManage._instance.bossPlane.normalanim;
                bossAnimator.runtimeAnimatorController=bossQTEController;
                bossAnimator.SetTrigger(0);
                bossAnimator.speed = 1;
                cameraAnimator = Camera.main.GetComponent<Animator>();
                // Only boss ids 251 and 254 swap the camera controller; any other boss keeps the
                // camera's current one.
                if (LevelManage._instance.bossPlane.ID == 251)
                {
                    cameraAnimator.runtimeAnimatorController = camera1;
                }
                if (LevelManage._instance.bossPlane.ID == 254)
                {
                    cameraAnimator.runtimeAnimatorController = camera4;
                }

                // Shooting stops on both sides and DOKill(true) completes the boss's tweens. The
                // player body becomes kinematic so physics does not move it during the scripted
                // moves.
                SkillManage._Instance.StopIE();
                PresentPlayer._Instance.EndIE();
                PresentPlayer._Instance.EndAllBullet();
                LevelManage._instance.bossPlane.EndBullet();

                LevelManage._instance.bossPlane.transform.DOKill(true);
                PresentPlayer._Instance.GetComponent<Rigidbody>().velocity = Vector3.zero;
                PresentPlayer._Instance.GetComponent<Rigidbody>().isKinematic = true;
                GameHUD.Instance.uiMoveOut();
                GameHUD.Instance.closeBossHp();
                AnimatorPlay();
            }
        }
        
    }

    void AnimatorPlay()//播放动画
    {

        // Stopping every coroutine first cancels the previous event's pending triggers, moves and
        // waits before this event's start.
        StopAllCoroutines();
        if (events[index].bossReadyMove != null)
        {
            // bossReadyMove teleports the boss root at once, before any delayed coroutine runs.
            bossAnimator.transform.root.position = events[index].bossReadyMove.position;
        }


        if (events[index].camHasAnim)//播放摄像机动画
            StartCoroutine(CamAnim());

        if (events[index].playerHasAnim)//播放Player动画
            StartCoroutine(PlayerAnim());

        if (events[index].bossHasAnim)//播放Boss动画
            StartCoroutine(BossAnim());

        if (events[index].playerMoveTo != null)//Player移动
            StartCoroutine(PlayerMove());

        if (events[index].bossMoveTo != null)//Boss移动
            StartCoroutine(BossMove());

        if (events[index].conditionType == ConditionType.Normal)
        {
            StartCoroutine(NormalEvent());
        }
        else
        {
            StartCoroutine(ConditionEvent());
        }

    }

    IEnumerator PlayerAnim()
    {
        yield return new WaitForSeconds(events[index].playerDelay);
        // Triggers are named by the event index, so event 3 fires the trigger named "3".
        playerAnimator.SetTrigger(Animator.StringToHash(index.ToString()));
    }

    IEnumerator BossAnim()
    {
        yield return new WaitForSeconds(events[index].bossDelay);
        bossAnimator.SetTrigger(Animator.StringToHash(index.ToString()));
    }

    IEnumerator CamAnim()
    {
        yield return new WaitForSeconds(events[index].camDelay);
        cameraAnimator.SetTrigger(Animator.StringToHash(index.ToString()));
    }

    IEnumerator PlayerMove()
    {
        yield return new WaitForSeconds(events[index].playerDelayTime);
        // With the speed flag, 10 units to go and playerDuration 5 give a 2-second tween; without
        // it, the move takes playerDuration seconds.
        if (!events[index].playerDurationToSpeed)
            playerAnimator.transform.root.DOMove(events[index].playerMoveTo.position, events[index].playerDuration, false);
        else
            playerAnimator.transform.root.DOMove(events[index].playerMoveTo.position, Vector3.Distance(playerAnimator.transform.position, events[index].playerMoveTo.position) / events[index].playerDuration, false);
    }

    IEnumerator BossMove()
    {
        yield return new WaitForSeconds(events[index].bossDelayTime);
        // Same rule as PlayerMove, applied to the boss root with the boss fields.
        if (!events[index].bossDurationToSpeed)
            bossAnimator.transform.root.DOMove(events[index].bossMoveTo.position, events[index].bossDuration, false);
        else
            bossAnimator.transform.root.DOMove(events[index].bossMoveTo.position, Vector3.Distance(bossAnimator.transform.position, events[index].bossMoveTo.position) / events[index].bossDuration, false);
    }

    IEnumerator NormalEvent()//普通事件，控制器
    {
        yield return new WaitForSeconds(events[index].lastTime);

        // An end event closes the sequence, and its isSuccessEvent decides whether the player won.
        if (events[index].isEnd)//如果事件结束
        {
            isRunning = false;
            qteResult = events[index].isSuccessEvent;//获取胜败结果
            //还原相关数据
            if (!PresentPlayer._Instance.IsDeath)
            {
                PresentPlayer._Instance.StartAllBullet();
            }

            LevelManage._instance.bossPlane.StartBullet();

            GameHUD.Instance.uiMoveCome();
            GameHUD.Instance.openBossHp();

            if (qteResult)
            {
                Debug.Log("win");
                
                if (sceneObj != null)
                {
                    sceneObj.SetActive(true);
                }
                if (qtePlane != null)
                {
                    // Sets the background tint back to black and hides both child meshes, undoing
                    // the fade started in BeginQTE.
                    qtePlane.transform.GetChild(1).GetComponent<Renderer>().materials[0].SetColor("_TintColor", Color.black);
                    qtePlane.transform.GetChild(0).GetComponent<MeshRenderer>().enabled = false;
                    qtePlane.transform.GetChild(1).GetComponent<MeshRenderer>().enabled = false;
                }
                speedLine.SetActive(false);
                GameHUD.Instance.uiMoveCome();
                // Outside teaching mode, a win kills the boss with int.MaxValue damage; in
                // teaching mode only the guide progress advances.
                if (!GameData.isteaching)
                {
                    LevelManage._instance.bossPlane.Hit(int.MaxValue);
                }
                else
                {
                    GameData.guideProgress++;
                }
                
                PresentPlayer._Instance.GetComponent<Rigidbody>().isKinematic = false;

            }
            else
            {
                Debug.Log("lose");
                if (sceneObj != null)
                {
                    sceneObj.SetActive(true);
                }
                if (qtePlane != null)
                {
                    qtePlane.transform.GetChild(1).GetComponent<Renderer>().materials[0].SetColor("_TintColor", Color.black);
                    qtePlane.transform.GetChild(0).GetComponent<MeshRenderer>().enabled = false;
                    qtePlane.transform.GetChild(1).GetComponent<MeshRenderer>().enabled = false;
                }
                speedLine.SetActive(false);
                bossAnimator.runtimeAnimatorController = bossBattleController;
                // A loss gives the boss back its battle controller, calls SetHp with 0.2 and deals
                // 50 damage to the player.
                LevelManage._instance.bossPlane.SetHp(0.2f);

                PresentPlayer._Instance.GetComponent<Rigidbody>().isKinematic = false;
                PresentPlayer._Instance.Hit(50);
            }

            if (GameData.isteaching)
            {
                GuideControl.instance.mask.SetActive(true);
                teachingManager._Instance.camera.SetActive(true);
            }
            // Resetting index and QTEflag lets BeginQTE run the sequence again from event 0.
            index = 0;//索引重置
            QTEflag = true;
        }
        else//没达到结束
        {
            // Non-end events advance to the next array entry.
            index++;
            PlayNext();
        }
    }

    IEnumerator ConditionEvent()//具有条件判断的事件，控制器
    {

		// Both button modes start their UI, then poll winType once per frame until it leaves None.
		if (events[index].conditionType == ConditionType.OrderClickButton)//需要按序点击按钮的事件
        {
            //调用UI的按钮生成
            if (GameData.isteaching)
            {
                // In teaching mode, one click at the origin replaces the ordered-click sequence
                // and the guide mask is hidden.
                QTEButtonUIManage._Instance.OneClick(new Vector3(0, 0, 0));
                GuideControl.instance.mask.SetActive(false);
            }
            else
            {
                QTEButtonUIManage._Instance.OrderClickButtonFun();
            }

            //等待按钮判断返回结果
            while (QTEButtonUIManage._Instance.winType == BeginType.None)
            {
                yield return null;
            }

            // Win jumps to successEvent and Fail to failureEvent, then PlayNext starts that event.
            switch (QTEButtonUIManage._Instance.winType)
            {
                case BeginType.Fail:
                    index = events[index].failureEvent;
                    break;
                case BeginType.Win:
                    index = events[index].successEvent;
                    break;
            }

            PlayNext();
        }
        else if (events[index].conditionType == ConditionType.ContinuousClick)//需要连续点击按钮的事件
        {
            QTEButtonUIManage._Instance.ContinuousClick();
            // Unlike the ordered mode, this loop yields before its first check, so at least one
            // frame passes after ContinuousClick before winType is read.
            do
            {
                yield return null;
            }
            while (QTEButtonUIManage._Instance.winType == BeginType.None);
            switch (QTEButtonUIManage._Instance.winType)
            {
                case BeginType.Fail:
                    index = events[index].failureEvent;
                    break;
                case BeginType.Win:

                    index = events[index].successEvent;
                    break;
            }
            PlayNext();
        }

    }

    void PlayNext()
    {
        // An index past the end stops the chain without resetting isRunning or QTEflag.
        if (index >= events.Length)
        {
            return;
        }
        AnimatorPlay();
    }
}
