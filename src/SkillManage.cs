// The HUD's two skills: hudun puts a Shield on the player, bianshen runs the main gun at grade 3 for a while.
using System.Collections;
using UnityEngine;

public class SkillManage : MonoBehaviour
{
	public static SkillManage _Instance;
	public GameObject shield;
	public float bianshenTime = 10f;
	//变身前的主炮，-1为未变身
	private int gun = -1;

	void Awake()
	{
		_Instance = this;
	}

	public void hudun()
	{
		GameObject go = Instantiate(shield);
		go.transform.SetParent(PresentPlayer._Instance.transform);
		go.transform.localPosition = Vector3.zero;
		go.SetActive(true);
	}

	public void bianshen()
	{
		StopAllCoroutines();
		if (gun < 0)
		{
			gun = PresentPlayer._Instance.currentBullet[0];
		}
		PresentPlayer._Instance.currentBullet[0] = 3;
		StartCoroutine(BianshenIE());
	}

	IEnumerator BianshenIE()
	{
		yield return new WaitForSeconds(bianshenTime);
		StopIE();
	}

	public void StopIE()
	{
		StopAllCoroutines();
		if (gun >= 0)
		{
			PresentPlayer._Instance.currentBullet[0] = gun;
			gun = -1;
		}
	}
}
