/*
 * Runs a stage-select screen. Start reads the saved "WhichLevel" value and gives each stage button
 * either its own texture (unlocked) or LookTexture (locked). Update then loads the "Level" scene
 * when a button that is not showing LookTexture is clicked. Lock state is held only in each
 * button's GUITexture texture, which Update compares against LookTexture. The optional Loading
 * object is hidden at startup and shown once a load begins.
 */
using UnityEngine;

public class StagesEnables : MonoBehaviour
{

    public Transform[] StagesObjects;
    public Texture LookTexture;
    /// <summary>
    /// Matched to StagesObjects by index: entry i is stage i's unlocked texture, so it needs an
    /// entry for every index that can be unlocked.
    /// </summary>
    public Texture[] StageTexture;


    private string SceneName;

    public GameObject Loading;
    // Use this for initialization
    void Awake () {
        
            
            // Loading is hidden in both Awake and Start, so it starts hidden before the first
            // frame.
            if (Loading != null)
            {
                Loading.SetActive(false);
            }
        
    }
	void Start ()
	{
	    if (Loading != null)
	    {
	        Loading.SetActive(false);
	    }
        // GetInt returns 0 when the key is absent, so a fresh save also takes this branch, where
        // only index 0 is unlocked.
        if (PlayerPrefs.GetInt("WhichLevel") == 0 || PlayerPrefs.GetInt("WhichLevel")==-1)
		{
			for(int i = 0; i < StagesObjects.Length; i++)
			{
                if (i <= 0)
                {
                    StagesObjects[i].gameObject.GetComponent<GUITexture>().texture = StageTexture[i];
                }
                else
                {
                    StagesObjects[i].gameObject.GetComponent<GUITexture>().texture = LookTexture;
                }
			}
		}
        else
        {
            for (int i = 0; i < StagesObjects.Length; i++)
            {
                // Stages up to and including the saved value are unlocked. For example, WhichLevel
                // 2 shows StageTexture on indexes 0, 1 and 2, and LookTexture from index 3 on.
                if (i <= PlayerPrefs.GetInt("WhichLevel"))
                {
                    StagesObjects[i].gameObject.GetComponent<GUITexture>().texture = StageTexture[i];
                }
                else
                {
                    StagesObjects[i].gameObject.GetComponent<GUITexture>().texture = LookTexture;
                }
            }
        }
	}
	
	// Update is called once per frame
	void Update ()
	{

        // Indexes 0 to 5 are read directly, so StagesObjects must hold at least six entries. The
        // texture check makes clicks on locked buttons do nothing.
        if (Input.GetMouseButtonDown(0) && StagesObjects[0].GetComponent<GUITexture>().HitTest(Input.mousePosition) && StagesObjects[0].GetComponent<GUITexture>().texture != LookTexture)
		{
			
                if (Loading != null)
                {
                    Loading.SetActive(true);
                }
                // This button starts the scene load asynchronously; the other buttons use
                // LoadLevel.
                Application.LoadLevelAsync("Level");
			ChaneOpacity(StagesObjects[0]);
		}
        if (Input.GetMouseButton(0) && StagesObjects[1].GetComponent<GUITexture>().HitTest(Input.mousePosition) && StagesObjects[1].GetComponent<GUITexture>().texture != LookTexture)
        {
            
                if (Loading != null)
                {
                    Loading.SetActive(true);
                }
                Application.LoadLevel("Level");
				ChaneOpacity(StagesObjects[1]);
			
		}
        if (Input.GetMouseButton(0) && StagesObjects[2].GetComponent<GUITexture>().HitTest(Input.mousePosition) && StagesObjects[2].GetComponent<GUITexture>().texture != LookTexture)
        {
           
                if (Loading != null)
                {
                    Loading.SetActive(true);
                }
                Application.LoadLevel("Level");
                ChaneOpacity(StagesObjects[2]);
			
		}
        if (Input.GetMouseButton(0) && StagesObjects[3].GetComponent<GUITexture>().HitTest(Input.mousePosition) && StagesObjects[3].GetComponent<GUITexture>().texture != LookTexture)
        {
            
                if (Loading != null)
                {
                    Loading.SetActive(true);
                }
                Application.LoadLevel("Level");
                ChaneOpacity(StagesObjects[3]);
			
		}
        if (Input.GetMouseButton(0) && StagesObjects[4].GetComponent<GUITexture>().HitTest(Input.mousePosition) && StagesObjects[4].GetComponent<GUITexture>().texture != LookTexture)
        {
           
                if (Loading != null)
                {
                    Loading.SetActive(true);
                }
                Application.LoadLevel("Level");
                ChaneOpacity(StagesObjects[4]);
			
		}
        if (Input.GetMouseButton(0) && StagesObjects[5].GetComponent<GUITexture>().HitTest(Input.mousePosition) && StagesObjects[5].GetComponent<GUITexture>().texture != LookTexture)
        {
           
                if (Loading != null)
                {
                    Loading.SetActive(true);
                }
                Application.LoadLevel("Level");
				ChaneOpacity(StagesObjects[5]);
			
		}
	}

	/// <summary>
	/// Dims the clicked button by setting its GUITexture alpha to 0.4 while keeping its RGB values.
	/// </summary>
	void ChaneOpacity(Transform Obj)
	{
		Color color = Obj.GetComponent<GUITexture>().color;
		color.a = 0.4f;
		Obj.GetComponent<GUITexture>().color = color;
	}
}
