/*
 * Sets up the Level scene in one of two modes chosen by the Menu key in PlayerPrefs. Awake caches
 * the goat, its camera rig, the menu goat and the police object by name, and hides TempCamera. In
 * menu mode, Start shows the menu goat, MenuGUI and TempCamera and hides the playable goat, its
 * camera and the in-game HUD objects. In gameplay mode, Start hides the menu, zeroes
 * CoinCollection.HowMuchScore, shows the HUD and moves the goat, camera and police to fixed
 * coordinates for the level in WhichLevel. Update returns to the SelectLevel scene on Escape.
 */
using UnityEngine;

public class LevelTransformationScript : MonoBehaviour {

	private GameObject Goat;                                              //Reference of Goat
	private GameObject GoatCamera;                                        //Goat Multipurpose Camera
	private GameObject PoliceOfficer;									  //Police Officer
	private GameObject TempGoat1;										  //TempGoat1 for Menu Screen
	public GameObject TempCamera;
	public GameObject MenuGUI;
	public GameObject PauseMenu;										  //PausedMenu in the Game   
	public GameObject ControlForPause;									 //Paused Menu For the Control
	public GameObject FireButtonForPause;								//Paused Menu for Fire Button
	public GameObject AutoTargetForPause;								//Paused Menu for AutoTarget
	public GameObject SmokeForPause;									//Paused Menu for Smoke
	public GameObject FlareForePause;								    //Paused Menu for Flare
	public GameObject HealthBarForPause;								//Paused Menu for HealthBar
	public GameObject ScoreForPause;									//Paused Menu for Score
	public GameObject Loading;
	public static bool RunAdd=true ;
	
	
	/// <summary>
	/// Awake runs before any Start, so these lookups finish before Start toggles the objects.
	/// GameObject.Find returns only active objects, so Capsule, MultipurposeCameraRig, TempGoat and
	/// Police must be active when the scene loads. Keeping the references lets Start deactivate the
	/// objects and still reach them later.
	/// </summary>
	void Awake () {
		if(TempCamera!=null)
		{
			// TempCamera starts hidden; Start turns it back on only in menu mode.
			TempCamera.SetActive(false);
		}
		Goat=GameObject.Find("Capsule");
		GoatCamera=GameObject.Find("MultipurposeCameraRig");
		TempGoat1=GameObject.Find("TempGoat");
		PoliceOfficer=GameObject.Find("Police");
		// This check only logs whether the Police object was found.
		if(PoliceOfficer!=null)
		{
			print ("Police is Present");
		}
		else
		{
			print ("Police is not present");
		}
	}

	void Start()
	{
		// Time.timeScale is global and survives scene changes, so a Level scene that starts with
		// time stopped (for example, at 0) is set back to normal speed.
		if(Application.loadedLevelName=="Level" && Time.timeScale<=0)
		{
			Time.timeScale=1;
		}
		// GetInt returns 0 when Menu was never saved, so a first launch shows the menu; any
		// non-zero value selects gameplay.
		if(PlayerPrefs.GetInt("Menu")==0)
		{
			TempGoat1.SetActive(true);                                                     //Activation of Temp Goat in MENU
			MenuGUI.SetActive(true);
			Goat.SetActive(false);
			GoatCamera.SetActive(false);
			TempCamera.SetActive(true);                                                    
			PlayerPrefs.SetInt("Menu",0);
			// Each HUD reference is optional in the Inspector; null ones are skipped so a scene
			// without that element still loads.
			if(ControlForPause!=null)
			{
				ControlForPause.gameObject.SetActive(false);
			}
			if(FireButtonForPause!=null)
			{
				FireButtonForPause.gameObject.SetActive(false);
			}
			if(AutoTargetForPause!=null)
			{
				AutoTargetForPause.gameObject.SetActive(false);
			}
			if(SmokeForPause!=null)
			{
				SmokeForPause.gameObject.SetActive(false);
			}
			if(FlareForePause!=null)
			{
				FlareForePause.gameObject.SetActive(false);
			}
			if(HealthBarForPause!=null)
			{
				HealthBarForPause.gameObject.SetActive(false);
			}
			if(ScoreForPause!=null)
			{
				ScoreForPause.gameObject.SetActive(false);
			}
		}
		else
		{
			TempGoat1.SetActive(false);
			// The score is static, so it is zeroed here so that each run of a level starts from 0.
			CoinCollection.HowMuchScore=0;
			MenuGUI.SetActive(false);
			if(ControlForPause!=null)
			{
				ControlForPause.gameObject.SetActive(true);
			}
			if(FireButtonForPause!=null)
			{
				FireButtonForPause.gameObject.SetActive(true);
			}
			if(AutoTargetForPause!=null)
			{
				AutoTargetForPause.gameObject.SetActive(true);
			}
			if(SmokeForPause!=null)
			{
				SmokeForPause.gameObject.SetActive(true);
			}
			if(FlareForePause!=null)
			{
				FlareForePause.gameObject.SetActive(true);
			}
			if(HealthBarForPause!=null)
			{
				HealthBarForPause.gameObject.SetActive(true);
			}
			if(ScoreForPause!=null)
			{
				ScoreForPause.gameObject.SetActive(true);
			}
			// A WhichLevel value outside 0 to 9 leaves these objects where the scene placed them.
			// Here the camera shares the goat's X and Z but sits lower on Y (-0.08 against 0.9),
			// and the police stand 2.7 lower on Z (155 against 157.7).
			if(PlayerPrefs.GetInt("WhichLevel")==0)                                                              //According To the Level Decleare Position
			{
				Vector3 GoatsPosition=new Vector3(229.4f,0.9f,157.7f);
				Vector3 CameraPosition=new Vector3(229.4f,-0.08f,157.7f);
				Vector3 PolicePosition=new Vector3(229.4f,0.9f,155f);
				Goat.transform.position=GoatsPosition;
				GoatCamera.transform.position=CameraPosition;
				PoliceOfficer.transform.position=PolicePosition;
			}
			else if(PlayerPrefs.GetInt("WhichLevel")==1)
			{
				// Same coordinates as the first level.
				Vector3 GoatsPosition=new Vector3(229.4f,0.9f,157.7f);
				Vector3 CameraPosition=new Vector3(229.4f,-0.08f,157.7f);
				Vector3 PolicePosition=new Vector3(229.4f,0.9f,155f);
				Goat.transform.position=GoatsPosition;
				GoatCamera.transform.position=CameraPosition;
				PoliceOfficer.transform.position=PolicePosition;
			}
			else if(PlayerPrefs.GetInt("WhichLevel")==2)
			{
				Vector3 GoatsPosition=new Vector3(336.9f,.9f,232.9f);
				Vector3 CameraPosition=new Vector3(336.9f,-0.08f,232.9f);
				Vector3 PolicePosition=new Vector3(336.9f,0.6f,231.9f);
				PoliceOfficer.transform.position=PolicePosition;
				Goat.transform.position=GoatsPosition;
				GoatCamera.transform.position=CameraPosition;
			}
			else if(PlayerPrefs.GetInt("WhichLevel")==3)
			{
				// The police gap on Z is 2 units here (279 against 281), the same gap most later
				// levels use.
				Vector3 GoatsPosition=new Vector3(329.4f,0.9f,281f);
				Vector3 CameraPosition=new Vector3(329.4f,-0.1f,281);
				Vector3 PolicePosition=new Vector3(329.4f,0.9f,279f);
				PoliceOfficer.transform.position=PolicePosition;
				Goat.transform.position=GoatsPosition;
				GoatCamera.transform.position=CameraPosition;
			}
			else if(PlayerPrefs.GetInt("WhichLevel")==4)
			{
				// Camera and goat share all three coordinates here, as they do in the tenth level.
				Vector3 GoatsPosition=new Vector3(147.5f,0.9f,268.58f);
				Vector3 CameraPosition=new Vector3(147.5f,0.9f,268.58f);
				Vector3 PolicePosition=new Vector3(147.5f,0.9f,266.58f);
				PoliceOfficer.transform.position=PolicePosition;
				Goat.transform.position=GoatsPosition;
				GoatCamera.transform.position=CameraPosition;
			}
			else if(PlayerPrefs.GetInt("WhichLevel")==5)
			{
				Vector3 GoatsPosition=new Vector3(234f,0.9f,227f);
				Vector3 CameraPosition=new Vector3(234f,-0.1f,227);
				Vector3 PolicePosition=new Vector3(234,0.9f,225f);
				PoliceOfficer.transform.position=PolicePosition;
				Goat.transform.position=GoatsPosition;
				GoatCamera.transform.position=CameraPosition;
			}
			else if(PlayerPrefs.GetInt("WhichLevel")==6)
			{
				Vector3 GoatsPosition=new Vector3(274.31f,0.9f,348.91f);
				Vector3 CameraPosition=new Vector3(274.31f,-0.1f,348.91f);
				Vector3 PolicePosition=new Vector3(274.31f,0.9f,346.91f);
				PoliceOfficer.transform.position=PolicePosition;
				Goat.transform.position=GoatsPosition;
				GoatCamera.transform.position=CameraPosition;
			}
			else if(PlayerPrefs.GetInt("WhichLevel")==7)
			{
				Vector3 GoatsPosition=new Vector3(180.6f,0.9f,239.08f);
				Vector3 CameraPosition=new Vector3(180.6f,-0.1f,239.08f);
				Vector3 PolicePosition=new Vector3(180.6f,0.9f,237.08f);
				PoliceOfficer.transform.position=PolicePosition;
				Goat.transform.position=GoatsPosition;
				GoatCamera.transform.position=CameraPosition;
			}
			else if(PlayerPrefs.GetInt("WhichLevel")==8)
			{
				// Same coordinates as the third level (WhichLevel 2), including the police at Y
				// 0.6 and 1 unit lower on Z.
				Vector3 GoatsPosition=new Vector3(336.9f,.9f,232.9f);
				Vector3 CameraPosition=new Vector3(336.9f,-0.08f,232.9f);
				Vector3 PolicePosition=new Vector3(336.9f,0.6f,231.9f);
				PoliceOfficer.transform.position=PolicePosition;
				Goat.transform.position=GoatsPosition;
				GoatCamera.transform.position=CameraPosition;
			}
			else if(PlayerPrefs.GetInt("WhichLevel")==9)
			{
				Vector3 GoatsPosition=new Vector3(147.5f,0.9f,268.58f);
				Vector3 CameraPosition=new Vector3(147.5f,0.9f,268.58f);
				Vector3 PolicePosition=new Vector3(147.5f,0.9f,266.58f);
				PoliceOfficer.transform.position=PolicePosition;
				Goat.transform.position=GoatsPosition;
				GoatCamera.transform.position=CameraPosition;
			}
		}
	}
	void Update()
	{
		
		// Unity also raises Escape for the Android back button, so either one leaves for the
		// SelectLevel scene.
		if(Input.GetKey(KeyCode.Escape))
		{
			Application.LoadLevel("SelectLevel");
		}
 	}

}
