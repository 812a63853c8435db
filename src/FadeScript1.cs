using UnityEngine;

/// <summary>
/// On the goat, disabled until Patrolling saves the next level: fades the screen out over about a
/// second, then reopens "Level", which starts the saved level.
/// </summary>
public class FadeScript1 : MonoBehaviour {

	public GUITexture FadeTexture;

	// Update is called once per frame
	void Update () {
		Color color=FadeTexture.color;
		color.a+=Time.deltaTime;
		FadeTexture.color=color;
		if(color.a>=1f){
			Application.LoadLevel("Level");
		}
	}
}
