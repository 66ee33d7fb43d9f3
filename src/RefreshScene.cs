/*
 * When this object enters a Finish trigger, it jumps to the End point of the other curMap segment
 * and curIndex flips between 0 and 1, so the two segments leapfrog.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.EventSystems;

public class RefreshScene : MonoBehaviour {

	void OnTriggerEnter(Collider col){

		if (col.tag == "Finish") {
			if (SceneController.Instance.curIndex == 0) {

				transform.position = SceneController.Instance.curMap[1].transform.Find("End").transform.position;//把飞机放到下一段道具的出生点
				SceneController.Instance.curIndex = 1;
			} else if (SceneController.Instance.curIndex == 1) {
				transform.position = SceneController.Instance.curMap[0].transform.Find("End").transform.position;
				SceneController.Instance.curIndex = 0;
			}
		}
	
	}
}
