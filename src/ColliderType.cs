/*
 * Attaches a single public byte field, type, to a GameObject.
 */
using UnityEngine;

public class ColliderType : MonoBehaviour
{
	public byte type;
}
