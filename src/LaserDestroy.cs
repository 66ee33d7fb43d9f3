/*
 * Destroys its GameObject destroyTime seconds after DoDestroy is called.
 */
using UnityEngine;

public class LaserDestroy : MonoBehaviour
{
	public float destroyTime;

	public void DoDestroy()
	{
		Destroy(gameObject, destroyTime);
	}
}
