// The stage's referee: knows the boss and, when it falls, saves the star, pays the reward and opens the lottery.
using UnityEngine;

public class LevelManage : MonoBehaviour
{
	public static LevelManage _instance;
	public PlaneM bossPlane;
	public int gold = 200;

	void Awake()
	{
		_instance = this;
	}

	public void win()
	{
		LevelBean bean = GameBean.levelBean[GameData.guanID];
		if (GameData.levelType == 0)
		{
			bean.star = 1;
		}
		else
		{
			bean.starYX = 1;
		}
		GameBean.addGold(gold);
		GameHUD.Instance.openChoujiang();
	}
}
