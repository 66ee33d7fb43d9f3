/*
 * Accelerates the object downward each frame by gravity; the accumulated speed resets to zero
 * whenever the component is enabled.
 */
using UnityEngine;

public class BulletGravity : MonoBehaviour
{
	public float gravity;

	private float speed;

	private Transform myTransform;

	private void Start()
	{
		myTransform = transform;
	}

	private void Update()
	{
		speed += gravity * Time.deltaTime;
		myTransform.position += speed * Time.deltaTime * Vector3.down;
	}

	private void OnEnable()
	{
		speed = 0f;
	}
}
