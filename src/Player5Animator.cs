/*
 * Swaps the Animator's controller every frame according to the player's first currentBullet entry,
 * and exposes three public methods that each play one particle effect.
 */
using UnityEngine;

public class Player5Animator : MonoBehaviour
{
	public ParticleSystem firstEffect;

	public ParticleSystem secondEffect;

	public ParticleSystem thirdEffect;

	public RuntimeAnimatorController rac1;

	public RuntimeAnimatorController rac2;

	public RuntimeAnimatorController rac3;

	public RuntimeAnimatorController rac4;

	private Animator anim;

	private void Start()
	{
		anim = GetComponent<Animator>();
	}

	public void FirstPlay()
	{
		firstEffect.Play();
	}

	public void SecondPlay()
	{
		secondEffect.Play();
	}

	public void ThirdPlay()
	{
		thirdEffect.Play();
	}

	private void Update()
	{
		// Values 0, 1 and 2 map to rac2, rac3 and rac4, 3 also maps to rac4, and any other value
		// keeps the current controller; rac1 is never assigned here.
		if (PresentPlayer._Instance != null)
		{
			if (PresentPlayer._Instance.currentBullet[0] == 0)
			{
				anim.runtimeAnimatorController = rac2;
			}
			if (PresentPlayer._Instance.currentBullet[0] == 1)
			{
				anim.runtimeAnimatorController = rac3;
			}
			if (PresentPlayer._Instance.currentBullet[0] == 2)
			{
				anim.runtimeAnimatorController = rac4;
			}
			if (PresentPlayer._Instance.currentBullet[0] == 3)
			{
				anim.runtimeAnimatorController = rac4;
			}
		}
	}
}
