/*
 * Per-frame watcher that plays visual extras for the QTE sequence by polling QTEManager's running
 * flag and event index. Each stage has a one-shot flag, so its effect fires once per run. Stage 0
 * clears the bullet pool after delay0, and stage 1 counts down two timers for a particle burst and
 * a cannon spawn. Stage 5 starts ChangeMat and spawns a plane-specific effect; stages 6 and 3 end
 * ChangeMat and remove that effect. While the QTE is not running, all flags and timers are
 * restored for the next run.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;


public class QTEEffect2 : QTEEffect
{
    public GameObject cannon;
    GameObject obj;
    public float delay0 = 0;

    public GameObject effect1;
    public float effect1Timer = 0;
    /// <summary>
    /// Working countdown, copied from effect1Timer in Start and on every reset, so the inspector
    /// value stays untouched.
    /// </summary>
    float effect1T;

    public float effect1bTimer = 0;
    float effect1bT;

    bool beginEffect0 = true;
    bool beginEffect1 = true;
    bool beginEffect1b = true;
    bool beginEffect5 = true;
    bool sixToThree = false;
    public GameObject[] qteEffects;

    void Start()
    {
        effect1T = effect1Timer;
        effect1bT = effect1bTimer;
    }

    void Update()
    {
        if (QTEManager.Instance.isRunning && QTEManager.Instance.index == 0 && beginEffect0)//QTE开始
        {
            beginEffect0 = false;
            StartCoroutine(KillBullet());
        }

        if (QTEManager.Instance.isRunning && QTEManager.Instance.index == 1 && beginEffect1)//粒子
        {
            effect1T -= Time.deltaTime;
            if (effect1T <= 0)
            {
                beginEffect1 = false;
                effect1.GetComponent<ParticleSystem>().Play();
            }
        }

        if (QTEManager.Instance.isRunning && QTEManager.Instance.index == 1 && beginEffect1b)//加农炮
        {
            effect1bT -= Time.deltaTime;
            if (effect1bT <= 0)
            {
                beginEffect1b = false;
                // The cannon spawns at effect1's position, turned -90 degrees about Y.
                Instantiate(cannon, effect1.transform.position, Quaternion.Euler(0, -90, 0));
            }
        }


        if (QTEManager.Instance.isRunning && QTEManager.Instance.index == 5 && beginEffect5)//特写倒地了
        {
            beginEffect5 = false;
            if (PresentPlayer._Instance != null)
            {
                PresentPlayer._Instance.transform.GetChild(0).GetComponent<ChangeMat>().Begin();
                sixToThree = true;
            }
                

            // Plane ids 101 to 105 select qteEffects entries 0 to 4.
            if (PresentPlayer._Instance.ID == 101)
            {
                obj = Instantiate(qteEffects[0]);
            }
            else if (PresentPlayer._Instance.ID == 102)
            {
                obj = Instantiate(qteEffects[1]);
            }
            else if (PresentPlayer._Instance.ID == 103)
            {
                obj = Instantiate(qteEffects[2]);
            }
            else if (PresentPlayer._Instance.ID == 104)
            {
                obj = Instantiate(qteEffects[3]);
            }
            else if (PresentPlayer._Instance.ID == 105)
            {
                obj = Instantiate(qteEffects[4]);
            }

            obj.transform.position = new Vector3(-4.78f, 0, 0);
        }


        // This branch has no one-shot flag, so while the index stays 6 or 3 it calls End and tries
        // to destroy obj on every frame.
        if (QTEManager.Instance.isRunning && (QTEManager.Instance.index == 6 || QTEManager.Instance.index == 3))
        {
            if (PresentPlayer._Instance != null && QTEManager.Instance.index == 6)
            {
                PresentPlayer._Instance.transform.GetChild(0).GetComponent<ChangeMat>().End();
            }
            else if (PresentPlayer._Instance != null && QTEManager.Instance.index == 3)
            {
                PresentPlayer._Instance.transform.GetChild(0).GetComponent<ChangeMat>().End();
                sixToThree = false;
            }
            

            if (obj != null)
                Destroy(obj.gameObject);
        }


        // Restoring the flags here lets the next QTE run replay each stage.
        if (!QTEManager.Instance.isRunning)
        {
            beginEffect0 = true;
            beginEffect1 = true;
            beginEffect1b = true;
            beginEffect5 = true;
            
            effect1T = effect1Timer;
            effect1bT = effect1bTimer;
            if (obj != null)
                Destroy(obj.gameObject);
        }
    }

    IEnumerator KillBullet()
    {
        yield return new WaitForSeconds(delay0);
        BulletPool.Instance.ClearPool();
    }


}
