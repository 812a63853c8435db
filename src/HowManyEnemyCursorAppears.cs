/*
 * Prunes the enemy objects assigned in Eneimes down to the ones that belong to the current level,
 * and counts the ones it keeps. Start reads the zero-based WhichLevel key from PlayerPrefs and
 * picks that level's fixed list of names. It then walks the array once: every object whose name is
 * in the list stays and adds one to HowManyEnemies, and every other object is destroyed. The count
 * lives in a public static field, so it can be read without a reference to this component.
 */
using UnityEngine;

public class HowManyEnemyCursorAppears : MonoBehaviour {

	public GameObject[] Eneimes;
	/// <summary>
	/// Because it is static, it is shared by every instance and keeps its value across scene loads;
	/// Start resets it so a reloaded level does not add to the previous count.
	/// </summary>
	public static int HowManyEnemies = 0;
	// Use this for initialization
	void Start () {
		// WhichLevel is zero-based, so the log adds 1: a stored 2 prints "At Which Level: 3".
		// PlayerPrefs.GetInt returns 0 for a missing key, so a first run takes the first-level
		// branch.
		print("At Which Level: "+(PlayerPrefs.GetInt("WhichLevel")+1));
		HowManyEnemies = 0;
		// Each branch matches exact, case-sensitive names. A stored value outside 0 to 9 matches
		// no branch, which leaves every enemy in place and the count at 0.
		if(PlayerPrefs.GetInt("WhichLevel")==0)      ///Applies for First Level
		{
			for(int i=0;i<Eneimes.Length;i++)
			{
				// With entries Theif, Theif2 and Theif3, only Theif stays and the count ends at 1.
				if(Eneimes[i].gameObject.name=="Theif")
				{
					HowManyEnemies++;
				}
				else
				{
					// Destroy removes the object at the end of the frame rather than at once;
					// dropped objects never add to the count.
					Destroy(Eneimes[i].gameObject);
				}
			}
			print (HowManyEnemies);
		}
		else if(PlayerPrefs.GetInt("WhichLevel")==1)  //// Applies For Second Level
		{
			for(int i=0;i<Eneimes.Length;i++)
			{
				// The second level adds Theif2 to the first level's set. With entries Theif,
				// Theif2 and Theif3, the count is 2 and Theif3 is destroyed.
				if(Eneimes[i].gameObject.name=="Theif" || Eneimes[i].gameObject.name=="Theif2")
				{
					HowManyEnemies++;
				}
				else
				{
					Destroy(Eneimes[i].gameObject);
				}
			}
		}
		else if(PlayerPrefs.GetInt("WhichLevel")==2) /// Applies For third Level
		{
			print ("LEVEL               3");
			for(int i=0;i<Eneimes.Length;i++)
			{
				// From here on each level has its own name list. The lists overlap, so one scene
				// object such as Theif4 serves several levels.
				if(Eneimes[i].gameObject.name=="Theif3" || Eneimes[i].gameObject.name=="Theif4" || Eneimes[i].gameObject.name=="Theif5" || Eneimes[i].gameObject.name=="Theif12" || Eneimes[i].gameObject.name=="Theif13" || Eneimes[i].gameObject.name=="Theif14")
				{
					HowManyEnemies++;
				}
				else
				{
					Destroy(Eneimes[i].gameObject);
				}
			}
		}
		else if(PlayerPrefs.GetInt("WhichLevel")==3)   /// FOUR LEVEL
		{
			print ("4th Level");
			for(int i=0;i<Eneimes.Length;i++)
			{
				if(Eneimes[i].gameObject.name=="Theif6" || Eneimes[i].gameObject.name=="Theif7" || Eneimes[i].gameObject.name=="Theif8" || Eneimes[i].gameObject.name=="Theif9" || Eneimes[i].gameObject.name=="Theif13" || 
				   Eneimes[i].gameObject.name=="Theif5" || Eneimes[i].gameObject.name=="Theif11" || Eneimes[i].gameObject.name=="Theif4")
				{
					HowManyEnemies++;
				}
				else
				{
					Destroy(Eneimes[i].gameObject);
				}
			}
		}
		else if(PlayerPrefs.GetInt("WhichLevel")==4)   /// FIVE LEVEL
		{
			print ("5th Level");
			for(int i=0;i<Eneimes.Length;i++)
			{
				if(Eneimes[i].gameObject.name=="Theif10" || Eneimes[i].gameObject.name=="Theif11" || Eneimes[i].gameObject.name=="Theif12" || Eneimes[i].gameObject.name=="Theif13" || Eneimes[i].gameObject.name=="Theif14" || Eneimes[i].gameObject.name=="Theif7" || Eneimes[i].gameObject.name=="Theif9" || Eneimes[i].gameObject.name=="Theif4" ||
				   Eneimes[i].gameObject.name=="Theif3" || Eneimes[i].gameObject.name=="Theif2")
				{
					HowManyEnemies++;
				}
				else
				{
					Destroy(Eneimes[i].gameObject);
				}
			}
		}
		else if(PlayerPrefs.GetInt("WhichLevel")==5)  /// SIXTH LEVEL
		{
			print ("6th Level");
			for(int i=0;i<Eneimes.Length;i++)
			{
				if(Eneimes[i].gameObject.name=="Theif3" || Eneimes[i].gameObject.name=="Theif4" || Eneimes[i].gameObject.name=="Theif5" || Eneimes[i].gameObject.name=="Theif6" || Eneimes[i].gameObject.name=="Theif7" || Eneimes[i].gameObject.name=="Theif8" || Eneimes[i].gameObject.name=="Theif9" || 
				   Eneimes[i].gameObject.name=="Theif10" || Eneimes[i].gameObject.name=="Theif11" || Eneimes[i].gameObject.name=="Theif12" ||
				   Eneimes[i].gameObject.name=="Theif14" || Eneimes[i].gameObject.name=="Theif15")
				{
					HowManyEnemies++;
				}
				else
				{
					Destroy(Eneimes[i].gameObject);
				}
			}
		}
		else if(PlayerPrefs.GetInt("WhichLevel")==6)  /// SEVENTH LEVEL
		{
			print ("7th Level");
			for(int i=0;i<Eneimes.Length;i++)
			{
				if(Eneimes[i].gameObject.name=="Theif15" || Eneimes[i].gameObject.name=="Theif16" || Eneimes[i].gameObject.name=="Theif17" || Eneimes[i].gameObject.name=="Theif6" || Eneimes[i].gameObject.name=="Theif7" || Eneimes[i].gameObject.name=="Theif8" || 
				   Eneimes[i].gameObject.name=="Theif9" || Eneimes[i].gameObject.name=="Theif10" || Eneimes[i].gameObject.name=="Theif11" ||
				   Eneimes[i].gameObject.name=="Theif12" || Eneimes[i].gameObject.name=="Theif14" || Eneimes[i].gameObject.name=="Theif18" || Eneimes[i].gameObject.name=="Theif19" || Eneimes[i].gameObject.name=="Theif20")
				{
					HowManyEnemies++;
				}
				else
				{
					Destroy(Eneimes[i].gameObject);
				}
			}
		}
		else if(PlayerPrefs.GetInt("WhichLevel")==7)  /// EIGHT LEVEL
		{
			print ("8th Level");
			for(int i=0;i<Eneimes.Length;i++)
			{
				if(Eneimes[i].gameObject.name=="Theif21" || Eneimes[i].gameObject.name=="Theif22" || Eneimes[i].gameObject.name=="Theif15" || Eneimes[i].gameObject.name=="Theif16" || Eneimes[i].gameObject.name=="Theif17" || Eneimes[i].gameObject.name=="Theif6" || Eneimes[i].gameObject.name=="Theif7" || Eneimes[i].gameObject.name=="Theif8" || 
				                            Eneimes[i].gameObject.name=="Theif9" || Eneimes[i].gameObject.name=="Theif10" || Eneimes[i].gameObject.name=="Theif11" ||
				   Eneimes[i].gameObject.name=="Theif12" || Eneimes[i].gameObject.name=="Theif14" || Eneimes[i].gameObject.name=="Theif18" || Eneimes[i].gameObject.name=="Theif19")
				{
					HowManyEnemies++;
				}
				else
				{
					Destroy(Eneimes[i].gameObject);
				}
			}
		}
		else if(PlayerPrefs.GetInt("WhichLevel")==8)  /// NINTH LEVEL
		{
			print ("9th Level");
			for(int i=0;i<Eneimes.Length;i++)
			{
				// The ninth level keeps 18 names, the longest list of any level.
				if(Eneimes[i].gameObject.name=="Theif3" || Eneimes[i].gameObject.name=="Theif4"|| Eneimes[i].gameObject.name=="Theif5" || Eneimes[i].gameObject.name=="Theif21" || Eneimes[i].gameObject.name=="Theif22" || Eneimes[i].gameObject.name=="Theif23" || Eneimes[i].gameObject.name=="Theif16" || 
				   Eneimes[i].gameObject.name=="Theif17" || Eneimes[i].gameObject.name=="Theif6" || Eneimes[i].gameObject.name=="Theif7"|| Eneimes[i].gameObject.name=="Theif8" || 
				   Eneimes[i].gameObject.name=="Theif9" || Eneimes[i].gameObject.name=="Theif10" || Eneimes[i].gameObject.name=="Theif11" ||
				   Eneimes[i].gameObject.name=="Theif12" || Eneimes[i].gameObject.name=="Theif14" || Eneimes[i].gameObject.name=="Theif18" || Eneimes[i].gameObject.name=="Theif19")
				{
					HowManyEnemies++;
				}
				else
				{
					Destroy(Eneimes[i].gameObject);
				}
			}
		}
		else if(PlayerPrefs.GetInt("WhichLevel")==9)  /// TENTH LEVEL
		{
			print ("10th Level");
			for(int i=0;i<Eneimes.Length;i++)
			{
				// The tenth level keeps every entry, so nothing is destroyed and the count equals
				// Eneimes.Length; for example, 25 entries give a count of 25.
				HowManyEnemies++;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
