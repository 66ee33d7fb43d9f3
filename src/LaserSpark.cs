/*
 * Endlessly yoyo-tweens the first material's _TintColor toward transparent white in 0.08-second
 * legs, eased by curve.
 */
using DG.Tweening;
using UnityEngine;

public class LaserSpark : MonoBehaviour
{
	public MeshRenderer mr;

	public AnimationCurve curve;

	private void Start()
	{
		ChangeColor();
	}

	private void ChangeColor()
	{
		mr.materials[0].DOColor(new Color(1f, 1f, 1f, 0f), "_TintColor", 0.08f).SetLoops(-1, LoopType.Yoyo).SetEase(curve);
	}
}
