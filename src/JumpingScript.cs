/*
 * Starts a jump on space release or the shared JumpScript button flag, then uses timed Invoke
 * calls to reset it: Up clears after 0.5 s and sets Down, and about 0.3 s later the object snaps
 * back to its starting height with jump cleared.
 */
using UnityEngine;

public class JumpingScript : MonoBehaviour {
	public Transform GoatAnimationGameObject;
	public Transform GoatAnimation;
	private bool Up;
	private bool Down;
	private Vector3 Temp;
	public static bool jump;
	private float yPos;
	private Vector3 TempAnimation;
	public static bool JumpAnimationIsPlaying = false;
	
	void Awake() {
		// Height captured once here is where every jump lands back.
		yPos = transform.position.y;
		Up = false;
		Down = false;
	}
	
	void Update() {
		if((Input.GetKeyUp (KeyCode.Space)) || (JumpScript.JumpButtonIsPressed))
		{
			GoatAnimationGameObject.animation.CrossFade ("Jump High");
			JumpAnimationIsPlaying = true;
			Invoke ("PlayOtherAnimation",0.62f);
			jump = true;
			Up = true;
			Invoke("FalseUp",0.5f);
			// Clearing the shared flag stops one button press from retriggering next frame.
			JumpScript.JumpButtonIsPressed = false;
		}
		if(Up) {
			print ("INS");
		}
		if(Down) {
			// One delayed reset a jump: Down is cleared as soon as it is queued.
			Invoke("FalseUpAndDown", 0.30f);
			Down = false;
		}
	}
	
	void FalseUp() {
		Up = false;
		Down = true;
	}
	
	void FalseUpAndDown() {
		Temp.y = yPos;
		Vector3 position = gameObject.transform.position;
		position.y = yPos;
		gameObject.transform.position = position;
		Up = false;
		Down = false;
		jump = false;
	}
	
	void PlayOtherAnimation()
	{
		JumpAnimationIsPlaying = false;
	}
}
