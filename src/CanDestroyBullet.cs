/*
 * Gives a bullet hit points: PlayerBullet-layer triggers subtract their Bullet damage, the object
 * is destroyed at zero or below, and disabling refills curHp to maxHp.
 */
using UnityEngine;

public class CanDestroyBullet : MonoBehaviour
{
	public Bullet bullet;

	private void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.layer == LayerMask.NameToLayer("PlayerBullet"))
		{
			bullet.curHp -= col.GetComponent<Bullet>().damage;
		}
	}

	private void Update()
	{
		if (bullet.curHp <= 0)
		{
			Destroy(gameObject);
		}
	}

	private void OnDisable()
	{
		bullet.curHp = bullet.maxHp;
	}
}
