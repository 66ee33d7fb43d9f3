// Shares the stage's blast prefab through a static field.
using UnityEngine;

public class PlaneAssetManage : MonoBehaviour
{
	public static GameObject bomb;
	public GameObject bombPrefab;

	void Awake()
	{
		bomb = bombPrefab;
	}
}
