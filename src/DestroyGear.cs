// Marks an obstacle's collider: rootTransform is the whole obstacle that a bomb destroys.
using UnityEngine;

public class DestroyGear : MonoBehaviour
{
	public Transform rootTransform;
}
