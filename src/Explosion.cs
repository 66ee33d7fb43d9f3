/*
 * Applies area damage to PlaneM components found by a sphere overlap around the object, using a
 * layer mask picked from bulletType in Start. A disposable explosion hits once on its first
 * Update; otherwise it re-queries every damageInterval seconds until duration has elapsed.
 */
using UnityEngine;

public class Explosion : MonoBehaviour
{
	public BulletType bulletType;

	public int damage;

	public float damageInterval;

	public float duration;

	public bool isDisposable;

	public float radius;

	private LayerMask layer;

	private float timer;

	private float timerD;

	private Collider[] hits;

	private Transform myTransform;

	private bool stopHurt;

	private void Start()
	{
		timerD = duration;
		myTransform = transform;
		stopHurt = false;
		if (bulletType == BulletType.Enemy)
		{
			layer = 512;
		}
		else if (bulletType == BulletType.Player)
		{
			layer = 256;
		}
	}

	private void Update()
	{
		if (!stopHurt)
		{
			if (isDisposable)
			{
				hits = Physics.OverlapSphere(myTransform.position, radius, layer);
				if (hits.Length != 0)
				{
					for (int i = 0; i < hits.Length; i++)
					{
						hits[i].transform.GetComponent<PlaneM>().Hit(damage);
					}
				}
			}
			stopHurt = true;
		}
		// Example: damageInterval 0.5 and duration 1.2 give hits at roughly 0, 0.5 and 1.0
		// seconds, since timer starts at zero.
		if (!isDisposable && timerD > 0f)
		{
			timerD -= Time.deltaTime;
			if (timer <= 0f)
			{
				hits = Physics.OverlapSphere(myTransform.position, radius, layer);
				if (hits.Length != 0)
				{
					for (int j = 0; j < hits.Length; j++)
					{
						if (timer <= 0f)
						{
							hits[j].transform.GetComponent<PlaneM>().Hit(damage);
						}
					}
				}
				timer = damageInterval;
			}
			timer -= Time.deltaTime;
		}
	}
}
