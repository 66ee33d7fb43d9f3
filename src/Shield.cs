/*
 * Absorbs damage until hp reaches zero or below, then destroys itself; for example, 6 hp survives
 * one hit of 4 but not two.
 */
using UnityEngine;

public class Shield : MonoBehaviour {

    public static Shield instance;
    public bool isShield;
    public int hp = 6;//护盾血量

    void Start()
    {
        instance = this;
    }

    public void Hit(int damage)
    {
        hp -= damage;
        if (hp <= 0)
        {
            Destroy(gameObject);
        }
    }
}
