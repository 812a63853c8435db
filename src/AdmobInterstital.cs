/*
 * Starts loading an interstitial through an Android plugin object on Awake, then polls it each
 * frame and shows the ad once it has loaded.
 */
using UnityEngine;

public class AdmobInterstital : MonoBehaviour {
	
	static AdmobInterstital s_Controller = null;
    static AndroidJavaObject jo;
	public bool bol_ = true;
	
	public static string InterUnit_Id = "YOUR_ADMOB_INTERSTITIAL_UNIT_ID";

    static int iTime;
	
    void  Awake()
    {

        s_Controller = this;

        jo = new AndroidJavaObject("com.example.googleplayplugin.playads");
        jo.Call("playintads",InterUnit_Id);

    }


    void  Update()
    {

        if (jo.Call<bool>("isInterstitialLoaded") && bol_ == true)
        {
            // Cleared before the display call so later frames skip showing it again.
            bol_ = false;
            jo.Call("displayInterstitial");
        }
    }
}
