/*
 * Thrown TNT. At spawn it turns to a random X angle, then sinks 1.5 units per second in world
 * space. Hit can knock it away. When it touches an enemy or an enemy shield, it damages that
 * plane, leaves an explosion for 0.3 seconds and removes itself. While paused, its rigidbody
 * velocity is zeroed and the sink step is skipped.
 */
using UnityEngine;
using DG.Tweening;

/// <summary>
/// TNT投掷脚本挂在预制上、判定自身碰撞控制。
/// </summary>

public class CanHit : MonoBehaviour {

    public int damage;//伤害

    /// <summary>
    /// Impulse strength per player plane; Hit uses entry 0 for plane id 101 up to entry 4 for id
    /// 105.
    /// </summary>
    public float[] playerForce = new float[5];

	void Start () 
    {
		transform.rotation = Quaternion.Euler (Random.Range(0,360),transform.eulerAngles.y,transform.eulerAngles.z);
	}
	

	void Update () {

        if (LevelControl._Instance != null && LevelControl._Instance.isPause)//暂停
        {

            // Zeroing velocity on every paused frame stops an impulse from Hit from moving the
            // object during the pause.
            transform.GetComponent<Rigidbody>().velocity = Vector3.zero;
            return;
        }

        //竖直方向的速度为 1.5即可
		transform.Translate (Vector3.down * 1.5f * Time.deltaTime, Space.World);

	}
    public void Hit()
    {
        if (PresentPlayer._Instance.plane.id == 101)
        {
            // The direction (1, -0.1, 0) pushes mostly along +X with a slight downward tilt, and
            // the plane's force entry scales it as an instant impulse.
            transform.GetComponent<Rigidbody>().AddForce(new Vector3(1, -0.1f, 0) * playerForce[0], ForceMode.Impulse);
        }
        else if (PresentPlayer._Instance.plane.id == 102)
        {
            transform.GetComponent<Rigidbody>().AddForce(new Vector3(1, -0.1f, 0) * playerForce[1], ForceMode.Impulse);
        }
        else if (PresentPlayer._Instance.plane.id == 103)
        {
            transform.GetComponent<Rigidbody>().AddForce(new Vector3(1, -0.1f, 0) * playerForce[2], ForceMode.Impulse);
        }
        else if (PresentPlayer._Instance.plane.id == 104)
        {
            transform.GetComponent<Rigidbody>().AddForce(new Vector3(1, -0.1f, 0) * playerForce[3], ForceMode.Impulse);
        }
        else if (PresentPlayer._Instance.plane.id == 105)
        {
            transform.GetComponent<Rigidbody>().AddForce(new Vector3(1, -0.1f, 0) * playerForce[4], ForceMode.Impulse);
        }
        else
        {
            transform.GetComponent<Rigidbody>().AddForce(new Vector3(1, -0.1f, 0) * playerForce[5], ForceMode.Impulse);
        }
      
        transform.GetComponent<Rigidbody>().AddTorque(new Vector3(0,0,100));
    }


	void OnTriggerEnter(Collider other){


		if (other.CompareTag ("Enemy")) {

            
            PlaneM plane = other.GetComponent<PlaneM>();
            plane.Hit(damage);

            GameObject bomb = Instantiate (PlaneAssetManage.bomb);
            bomb.transform.position = transform.position;
            Destroy (bomb, 0.3f);
            Destroy (gameObject);

        }        	
		
        if(other.CompareTag("EnemyShield"))
        {
            //护盾挂在飞机子节点下
            PlaneM plane = other.transform.parent.parent.GetComponent<PlaneM>();
            plane.Hit(damage);
            GameObject bomb = Instantiate(PlaneAssetManage.bomb);
            bomb.transform.position = transform.position;
            Destroy(bomb, 0.3f);
            Destroy(gameObject);
        }
	
	}
}
