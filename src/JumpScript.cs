/*
 * Acts as an on-screen jump button: each touch that begins over this object's GUITexture sets
 * JumpButtonIsPressed, cross-fades the goat into "Jump High" and schedules PlayOtherAnimation 0.62
 * seconds later.
 */
using UnityEngine;

public class JumpScript : MonoBehaviour {

	public Transform GoatAnimationGameObject;
	public static bool JumpButtonIsPressed=false;
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		foreach (Touch touch in Input.touches) {
			if(guiTexture.HitTest(touch.position))
			{
				if(touch.phase == TouchPhase.Began)
				{
					JumpButtonIsPressed = true;
					print ("ES");
					GoatAnimationGameObject.animation.CrossFade("Jump High");
					Invoke ("PlayOtherAnimation",0.62f);
				}
			}
		}
	}
	void PlayOtherAnimation()
	{
	}
}
