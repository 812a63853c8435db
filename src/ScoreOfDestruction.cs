using UnityEngine;

public class ScoreOfDestruction : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Shows zero out of 500 until Update replaces it with the collected score.
		guiText.text="0/500";
	}
	
	// Update is called once per frame
	void Update () {
		guiText.text=CoinCollection.HowMuchScore+"/ 500";
	}
}
