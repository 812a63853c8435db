using UnityEngine;

public class PoliceAnimationScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Play is called every frame, which keeps the clip looping.
		transform.GetComponent<Animation> ().Play ("magic spell casting");
	}
}
