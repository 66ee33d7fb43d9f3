/*
 * Fires the Chuchang trigger on each enable and cancels pending Invoke calls on disable.
 */
using UnityEngine;

public class UIPlayerController : MonoBehaviour
{
	private Animator anim;

	private void Awake()
	{
		anim = GetComponent<Animator>();
	}

	private void OnEnable()
	{
		anim.SetTrigger("Chuchang");
	}

	private void OnDisable()
	{
		CancelInvoke();
	}
}
