/*
 * Serializable record pairing an id and prefab with a count and a GameObject stack.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class BulletObject
{
	public int id;

	public GameObject prefab;

	public int count;

	public Stack<GameObject> prefabStack;
}
