/*
 * Each frame pins Y to 0.6 below the PresentPlayer instance, keeping X and Z.
 */
using UnityEngine;

public class LaserFollow : MonoBehaviour
{
	private Transform myTransform;

	private void Start()
	{
		myTransform = transform;
	}

	private void Update()
	{
		transform.position = new Vector3(myTransform.position.x, PresentPlayer._Instance.transform.position.y - 0.6f, myTransform.position.z);
	}
}
