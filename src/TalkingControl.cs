// Dialogue control: TalkAction's animation events mark the left and right speakers' exits finished.
using UnityEngine;

public class TalkingControl : MonoBehaviour {

	public static TalkingControl instance;
	public bool isDoTalkLeftBackFinish;
	public bool isDoTalkRightBackFinish;

	void Awake(){
		instance = this;
	}
}
