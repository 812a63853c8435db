/*
 * Loads an interstitial through an Android plugin object and shows it once loaded, but only while
 * the "Menu" preference reads 0, which GetInt also returns when the key is unset.
 */
using UnityEngine;

public class AdmobInterstitial : MonoBehaviour {
	
	static AdmobInterstitial s_Controller = null;
    static AndroidJavaObject jo;
	public bool bol_ = true;
	
    public static string InterUnit_Id = "YOUR_ADMOB_INTERSTITIAL_UNIT_ID";

    static int iTime;
	
    void  Awake()
    {
        if (PlayerPrefs.GetInt("Menu") == 0)
        {

            s_Controller = this;

            jo = new AndroidJavaObject("com.example.googleplayplugin.playads");
            jo.Call("playintads", InterUnit_Id);

        }

    }


    void  Update()
    {
        // Repeats the Awake check, so the plugin is polled only under the condition it was created
        // in.
        if (PlayerPrefs.GetInt("Menu") == 0)
        {
            if (jo.Call<bool>("isInterstitialLoaded") && bol_ == true)
            {
                bol_ = false;
                jo.Call("displayInterstitial");
            }
        }
    }
}
