/*
 * Edge triggers that tell PresentPlayer which screen boundary the player touches: entering writes
 * 1 to 4 into its collider field, and leaving writes 0.
 */
using UnityEngine;

public class ColliderBound : MonoBehaviour {
    //边界编号：1、2为上下边界，3、4为左右边界
    public int num;

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            if (num == 1 || num == 2)
            {
                // The code overwrites num from the player's side, so a 1/2 edge stays within 1/2;
                // for example, a player above the edge gives 2.
                if (other.transform.position.y > transform.position.y)
                {
                    num = 2;
                }
                else
                {
                    num = 1;
                }
            }
            else if (num == 3 || num == 4)
            {
                if (other.transform.position.x > transform.position.x)
                {
                    num = 4;
                }
                else
                {
                    num = 3;
                }
            }
            PresentPlayer._Instance.collider = num;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            PresentPlayer._Instance.collider = 0;
        }
    }
}
