// A pooled shot: flies along its right, hits a plane of the other side, then goes back to the pool.
using UnityEngine;

public class Bullet : MonoBehaviour
{
	public BulletType bulletType;
	public int damage;
	public int maxHp;
	public int curHp;
	public float speed;

	void Update()
	{
		if (LevelControl._Instance != null && LevelControl._Instance.isPause)
		{
			return;
		}
		transform.position += transform.right * speed * Time.deltaTime;
		//飞出屏幕回收
		if (Mathf.Abs(transform.position.x) > 10f || Mathf.Abs(transform.position.y) > 6f)
		{
			BulletPool.Instance.Recycle(gameObject);
		}
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag(bulletType == BulletType.Player ? "Enemy" : "Player"))
		{
			other.GetComponent<PlaneM>().Hit(damage);
			BulletPool.Instance.Recycle(gameObject);
		}
	}
}
