using UnityEngine;

/// <summary>
/// Shows the remaining enemy count, and hides its parent when the saved Menu value is 0.
/// </summary>
public class TextForHowManyEneimes : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(PlayerPrefs.GetInt("Menu")!=0){
			transform.GetComponent<GUIText>().text=" = "+HowManyEnemyCursorAppears.HowManyEnemies;
		}
		else{
			transform.parent.gameObject.SetActive(false);
		}
	}
}
