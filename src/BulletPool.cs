// Pool of shots: each entry keeps a stack of inactive copies of its prefab.
using System.Collections.Generic;
using UnityEngine;

public class BulletPool : MonoBehaviour
{
	public static BulletPool Instance;
	public BulletObject[] bulletObjects;
	//场上的子弹及其所属栈
	private Dictionary<GameObject, Stack<GameObject>> field = new Dictionary<GameObject, Stack<GameObject>>();

	/// <summary>
	/// Each entry gets its own stack holding count inactive copies; Shot in the Game scene builder
	/// preloads 8 per id.
	/// </summary>
	void Awake()
	{
		Instance = this;
		foreach (BulletObject b in bulletObjects)
		{
			b.prefabStack = new Stack<GameObject>();
			for (int i = 0; i < b.count; i++)
			{
				b.prefabStack.Push(Copy(b));
			}
		}
	}

	GameObject Copy(BulletObject b)
	{
		GameObject go = Instantiate(b.prefab);
		go.SetActive(false);
		return go;
	}

	public GameObject GetBullet(int id, Vector3 position, Quaternion rotation)
	{
		// The id must exist in bulletObjects; otherwise b is null and the next line throws.
		BulletObject b = System.Array.Find(bulletObjects, o => o.id == id);
		// An empty stack does not block firing: a fresh copy is made, and the pool grows by one.
		GameObject go = b.prefabStack.Count > 0 ? b.prefabStack.Pop() : Copy(b);
		go.transform.position = position;
		go.transform.rotation = rotation;
		// Each live shot records the stack it returns to.
		field[go] = b.prefabStack;
		go.SetActive(true);
		return go;
	}

	public void Recycle(GameObject bullet)
	{
		Stack<GameObject> stack;
		// Objects not in field are ignored, so recycling the same shot twice pushes it only once.
		if (field.TryGetValue(bullet, out stack))
		{
			field.Remove(bullet);
			bullet.SetActive(false);
			stack.Push(bullet);
		}
	}

	public void ClearPool()
	{
		// The keys are copied because Recycle removes entries while the loop runs. Destroyed shots
		// fail the check and are dropped by Clear.
		foreach (GameObject go in new List<GameObject>(field.Keys))
		{
			//被击毁的子弹已销毁
			if (go)
			{
				Recycle(go);
			}
		}
		field.Clear();
	}
}
