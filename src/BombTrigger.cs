/*
 * Short-lived damage volume: it destroys itself 0.05 seconds after Start. Any trigger contact in
 * that window acts according to the three flags set on the instance: it hurts the player, removes
 * the obstacle's root object, or hits an enemy plane.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

/// <summary>
/// 小炸弹的EarnTag碰撞脚本、仅有飞机会调用该脚本。
/// </summary>
public class BombTrigger : MonoBehaviour {
	//敌我伤害值
	public int damage;

	//飞机类型
	public bool isEnemyDam = false;
	public bool isPlayerDam = false;
    public bool isObstacleDam = false;


	void Start () {

		StartCoroutine (CloseThis ());

	}

	void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag ("Player")&&isPlayerDam) //若玩家飞机碰撞
        {
            //玩家飞机扣血
            PlaneM player=other.GetComponent<PlaneM>();
            player.Hit(damage);
		}
        if (other.CompareTag("Obstacle") && isObstacleDam)
        {
            Destroy(other.GetComponent<DestroyGear>().rootTransform.gameObject);
        }
        if (other.CompareTag("Enemy") && isEnemyDam)//若碰到敌机
        {
            PlaneM plane = other.GetComponent<PlaneM>();

            // Ids 201 to 249 take int.MaxValue damage and ids 251 to 299 take damage; id 250 and
            // ids outside both ranges are not hit.
            if (plane.plane.id >= 201 && plane.plane.id < 250)//杂鱼机队秒杀
            {
                plane.Hit(int.MaxValue);
            }
            else if (plane.plane.id >= 251 && plane.plane.id < 300)//boss掉血
            {
                plane.Hit(damage);
            }


        }
			
	}

	IEnumerator CloseThis(){

		yield return new WaitForSeconds(0.05f);
		Destroy (gameObject);
	
	}
		
}
