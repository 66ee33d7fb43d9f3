// The player's plane: steered by the remote inside the bounds, fires every equipped gun, dies and revives.
using DG.Tweening;
using UnityEngine;

public class PresentPlayer : PlaneM
{
	public static PresentPlayer _Instance;
	public bool IsDeath;
	//子弹池id：0主炮(0-3)，1副武器(fuwuqi)，2僚机(liaoji)，-1无
	public int[] currentBullet = new int[3];
	//碰到的边界：1上 2下 3右 4左
	public int collider;
	public float speed = 5f;

	protected override void Awake()
	{
		_Instance = this;
		// Of the five heroes, the last one with zhuangbei 1 sets the plane id (101 plus its index)
		// and the main gun grade. That grade is level divided by 3, capped at 3, so level 7 gives
		// 2 and level 12 gives 3.
		for (int i = 0; i < 5; i++)
		{
			if (GameBean.heroBean[i].zhuangbei == 1)
			{
				plane.id = 101 + i;
				currentBullet[0] = Mathf.Min(GameBean.heroBean[i].lv / 3, 3);
			}
		}
		currentBullet[1] = Equipped(GameBean.fuwuqiBean, 10);
		currentBullet[2] = Equipped(GameBean.liaojiBean, 20);
		base.Awake();
	}

	int Equipped(ZhuangbeiBean[] beans, int baseID)
	{
		for (int i = 0; i < beans.Length; i++)
		{
			if (beans[i].zhuangbei == 1)
			{
				return baseID + i;
			}
		}
		return -1;
	}

	protected override void Update()
	{
		base.Update();
		if (IsDeath || (LevelControl._Instance != null && LevelControl._Instance.isPause))
		{
			return;
		}
		Vector3 dir = Vector3.zero;
		// Takes one direction per frame from the remote, dropped when it points into the bound
		// stored in collider.
		switch (TVButtonSprite.Instance.fangxiang)
		{
		case TVButtonSprite.FANGXIANG_UP:
			if (collider != 1) dir = Vector3.up;
			break;
		case TVButtonSprite.FANGXIANG_DOWN:
			if (collider != 2) dir = Vector3.down;
			break;
		case TVButtonSprite.FANGXIANG_RIGHT:
			if (collider != 3) dir = Vector3.right;
			break;
		case TVButtonSprite.FANGXIANG_LEFT:
			if (collider != 4) dir = Vector3.left;
			break;
		}
		transform.position += dir * speed * Time.deltaTime;
	}

	protected override void Fire()
	{
		// Every slot that is not -1 fires on each interval. plane.bulletID is not used.
		for (int i = 0; i < currentBullet.Length; i++)
		{
			if (currentBullet[i] >= 0)
			{
				BulletPool.Instance.GetBullet(currentBullet[i], transform.position, transform.rotation);
			}
		}
	}

	public override void Hit(int damage)
	{
		//护盾替玩家挨打
		if (Shield.instance)
		{
			Shield.instance.Hit(damage);
			return;
		}
		base.Hit(damage);
	}

	protected override void Death()
	{
		IsDeath = true;
		GameHUD.Instance.openFuhuo();
	}

	public void FuHuo()
	{
		hp = plane.hp;
		IsDeath = false;
		StartAllBullet();
	}

	public void StartAllBullet()
	{
		StartBullet();
	}

	public void EndAllBullet()
	{
		EndBullet();
	}

	public void EndIE()
	{
		StopAllCoroutines();
		transform.DOKill();
	}
}
