/*
 * Sets TalkingControl's left or right back-finish flag when finishLeft or finishRight is called.
 */
using UnityEngine;

public class TalkAction : MonoBehaviour {

	public void finishLeft(){
		TalkingControl.instance.isDoTalkLeftBackFinish = true;
	}

	public void finishRight(){
		TalkingControl.instance.isDoTalkRightBackFinish = true;
	}
}
