// An enemy plane: the boss starts the QTE at 20% hp and wins the stage on death; others are destroyed.
using UnityEngine;

public class Enemy : PlaneM
{
	public override void Hit(int damage)
	{
		base.Hit(damage);
		if (LevelManage._instance.bossPlane == this && hp > 0 && hp <= plane.hp * 0.2f && QTEManager.Instance != null)
		{
			QTEManager.Instance.BeginQTE();
		}
	}

	protected override void Death()
	{
		if (LevelManage._instance.bossPlane == this)
		{
			LevelManage._instance.win();
		}
		else
		{
			Destroy(gameObject);
		}
	}
}
