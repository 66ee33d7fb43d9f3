/*
 * Publishes the most recently awakened instance and its Skeleton transform statically.
 */
using UnityEngine;

public class PlayerSkeleton : MonoBehaviour {

    public static PlayerSkeleton _Instance;
    public Transform Skeleton;

    void Awake()
    {
        _Instance = this;
    }
}
