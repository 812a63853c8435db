using UnityEngine;

/// <summary>
/// Menu screen: Play opens the stage selection in gameplay mode, Music switches the sound effects.
/// </summary>
public class MenuButtons : MonoBehaviour {

	public GUITexture PlayButton;
	public GUITexture MusicButton;
	/// <summary>
	/// Read by SoundEffectsHelper; effects play only while it is true.
	/// </summary>
	public static bool Music1=true;

	// Update is called once per frame
	void Update () {
		// Only the frame the button goes down counts, so one press makes one switch.
		if(Input.GetMouseButtonDown(0) && PlayButton.HitTest(Input.mousePosition)){
			PlayerPrefs.SetInt("Menu",1);
			Application.LoadLevel("SelectLevel");
		}
		if(Input.GetMouseButtonDown(0) && MusicButton.HitTest(Input.mousePosition)){
			Music1=!Music1;
			print ("Music: "+Music1);
		}
	}
}
