// A plane: hp, hits and death, and its gun firing from the bullet pool every fireInterval.
using System;
using UnityEngine;

public class PlaneM : MonoBehaviour
{
	[Serializable]
	public class PlaneData
	{
		public int id;
		public int hp;
		public int bulletID;
		public float fireInterval;
	}

	public PlaneData plane;
	public int hp;
	public bool isBulletNull;
	public Animator normalanim;
	private bool firing;
	private float fireTimer;

	public int ID
	{
		get { return plane.id; }
	}

	protected virtual void Awake()
	{
		hp = plane.hp;
	}

	protected virtual void Start()
	{
		StartBullet();
	}

	protected virtual void Update()
	{
		// Neither a stopped gun nor a pause advances the timer.
		if (!firing || (LevelControl._Instance != null && LevelControl._Instance.isPause))
		{
			return;
		}
		fireTimer -= Time.deltaTime;
		// fireTimer starts at 0, so the first unpaused frame after StartBullet fires at once. Any
		// overshoot below zero is dropped, not carried into the next interval.
		if (fireTimer <= 0f)
		{
			fireTimer = plane.fireInterval;
			Fire();
		}
	}

	protected virtual void Fire()
	{
		BulletPool.Instance.GetBullet(plane.bulletID, transform.position, transform.rotation);
	}

	public virtual void Hit(int damage)
	{
		//已死亡不再受伤
		if (hp <= 0)
		{
			return;
		}
		hp -= damage;
		if (hp <= 0)
		{
			EndBullet();
			Death();
		}
	}

	protected virtual void Death()
	{
	}

	public void SetHp(float rate)
	{
		// Truncates: plane.hp 150 at rate 0.5 gives 75, and at rate 0.33 gives 49.
		hp = (int)(plane.hp * rate);
	}

	public void StartBullet()
	{
		firing = true;
	}

	public void EndBullet()
	{
		firing = false;
	}
}
