using UnityEngine;

/// <summary>
/// On the goat: each coin that enters its trigger adds one to the score and is removed.
/// </summary>
public class CoinCollection : MonoBehaviour {

	/// <summary>
	/// Static, so ScoreOfDestruction can show it; LevelTransformationScript resets it on each gameplay start.
	/// </summary>
	public static int HowMuchScore=0;

	void OnTriggerEnter(Collider col){
		if(col.gameObject.name=="Coin"){
			HowMuchScore++;
			Destroy(col.gameObject);
		}
	}
}
