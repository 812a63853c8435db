/*
 * Moves this character along its waypoints while the Goat is within 40 units and the character has
 * not been hit. It reverses direction whenever the RunningBackWordOrForword flag is set, and picks
 * its walk or run clip and speed from the Goat's distance. When an enemy-tagged character is hit,
 * it stops, and 0.3 seconds later HitByGoat disables its collider and plays a hit clip. One second
 * after that, GoToNextLevelOrNot counts the kill in the static HowMuchEnemyKilled and may advance
 * the WhichLevel value in PlayerPrefs. The object is destroyed 3 seconds after HitByGoat runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class Patrolling : MonoBehaviour
{
	
	public GameObject CatchHimText;
	public GameObject DecideRunBackwordOrForword;
	/// <summary>
	/// Visited in rising index order while Forword is true and in falling order otherwise; the
	/// index wraps at both ends.
	/// </summary>
	public Transform[] waypoints;
	public float Speed;
	int curWayPoint;
	Vector3 Target;
	Vector3 MoveDirection;
	Vector3 Velocity;
	Vector3 targetPosition;
	public bool doPatrol = true;
	/// <summary>
	/// Once set, Update neither moves nor animates this character.
	/// </summary>
	public bool HitByGoatBoolean = false;
	public MonoBehaviour AnimationScript;
	public GameObject Goat;

	bool Forword = true,Waypoint=true,Reverse=false;
	
	float WalkAndRunSpeed;

	/// <summary>
	/// Shared by every Patrolling instance and reset to zero in each instance's Start, so it counts
	/// kills made since the last Start ran.
	/// </summary>
	public static int HowMuchEnemyKilled=0;
	void Awake(){
	}
	// Use this for initialization
	void Start ()
	{
		// Keeps the inspector speed as the walking base, because Speed itself is overwritten with
		// 1.5 times this value while running.
		WalkAndRunSpeed = Speed;
		HowMuchEnemyKilled = 0;
		curWayPoint = 0;
		
	}
	// Update is called once per frame
	void Update ()
	{
		float dist = Vector3.Distance (transform.position, Goat.transform.position);
		if (dist < 40f && !HitByGoatBoolean) {


			// A pending reversal lets this block run even when the index has stepped past the end,
			// so the wrap below can bring it back into range.
			if (curWayPoint < waypoints.Length || DecideRunBackwordOrForword.GetComponent<RunningBackWordOrForword> ().SomeThingHitTheCollider) {
				
				// With 4 waypoints, index 4 becomes 0 and index -1 becomes 3.
				if (curWayPoint > waypoints.Length - 1) {
					curWayPoint = 0;
				}
				if (curWayPoint < 0) {
					curWayPoint = waypoints.Length - 1;
				}
				
				targetPosition = waypoints [curWayPoint].position;
				Target = waypoints [curWayPoint].position;
				MoveDirection = Target - transform.position;
				Velocity = rigidbody.velocity;
				// Within 1 unit of the current waypoint, the index steps one place in the current
				// direction; it is wrapped on the next frame.
				if (MoveDirection.magnitude < 1) {
					if (Forword) {
						curWayPoint = curWayPoint + 1;
					} else {
						curWayPoint = curWayPoint - 1;
					}
					
				}
				
				// Flips the direction and steps the index back toward the waypoint just left.
				// Clearing the flag makes one trigger entry cause one reversal; if several
				// characters share that object, the first to run Update consumes it.
				if (DecideRunBackwordOrForword.GetComponent<RunningBackWordOrForword> ().SomeThingHitTheCollider) {
					print ("yahoo2");
					if (Forword) {
						Forword = false;
						Reverse = true;
						curWayPoint = curWayPoint - 1;
					} else {
						Forword = true;
						Reverse = false;
						curWayPoint = curWayPoint + 1;
					}
					DecideRunBackwordOrForword.GetComponent<RunningBackWordOrForword> ().SomeThingHitTheCollider = false;
				}
				Velocity = (MoveDirection.normalized) * Speed;
			} else {
				// Reached when the index has run past the last waypoint and no reversal is
				// pending. With doPatrol set, the route restarts at the first waypoint on the next
				// frame.
				if (doPatrol) {
					curWayPoint = 0;
				} else {
					Velocity = new Vector3 (0, 0, 0);
				}
			}

				// Enemy-tagged characters run below 20 units at 1.5 times base speed, so a base of
				// 4 gives 6, and walk between 20 and 40 units. At exactly 20 units neither branch
				// runs, so the previous clip and speed stay. Characters with other tags always
				// walk.
				if (gameObject.tag == "enemy") {
					if (dist < 20) {
						if (transform.GetChild (0).name != "Civilian") {
							AnimationScript.GetComponentInChildren<Animation> ().Play ("RunningAnimation");
						} else {
							AnimationScript.GetComponentInChildren<Animation> ().Play ("Move_Sprint450");
						}
						Speed = WalkAndRunSpeed + WalkAndRunSpeed / 2;
					} else if (dist < 40 && dist > 20) {
						if (transform.GetChild (0).name != "Civilian") {
							AnimationScript.GetComponentInChildren<Animation> ().Play ("WalkAnimation");
						} else {
							AnimationScript.GetComponentInChildren<Animation> ().Play ("WalkAnimation");
						}
						Speed = WalkAndRunSpeed;
					}
				} else {
					if (transform.GetChild (0).name != "Civilian") {
						AnimationScript.GetComponentInChildren<Animation> ().Play ("WalkAnimation");
					} else {
						AnimationScript.GetComponentInChildren<Animation> ().Play ("WalkAnimation");
					}
					Speed = WalkAndRunSpeed;
				}
			
		
			// Flattening the target's height keeps LookAt from tilting the character, so moving
			// along forward stays horizontal.
			targetPosition.y = transform.position.y;
			transform.LookAt (targetPosition); 
			// The step is scaled by frame time: at speed 6 and 60 frames per second it covers 0.1
			// units per frame.
			transform.position += transform.forward * Time.deltaTime * Speed;
		} else {
			if (!HitByGoatBoolean) {
				if (transform.GetChild (0).name != "Civilian") {
					AnimationScript.GetComponentInChildren<Animation> ().Play ("idle");
				}
			}
		}
	
	}

	
	

	/// <summary>
	/// Only an enemy-tagged character reacts, and only when the entering object is named
	/// head1_neck1. It stops moving at once, shouts, and schedules HitByGoat for 0.3 seconds later.
	/// </summary>
	void OnTriggerEnter (Collider col)
	{
		if (gameObject.tag == "enemy" && col.gameObject.name == "head1_neck1") {
			HitByGoatBoolean = true;
			Destroy (rigidbody);
			SoundEffectsHelper.Instance.ShoutSoundEffect ();
			rigidbody.isKinematic = true;
			// Disabling the component stops its Update calls, so no further movement follows the
			// hit.
			if (transform.GetComponent<Patrolling> () != null) {
				transform.GetComponent<Patrolling> ().enabled = false;
			}

			Invoke ("HitByGoat", .3f);
				
		}
	}

	/// <summary>
	/// Lowers the shared enemy count and turns off a box collider, or failing that a capsule
	/// collider, so the trigger cannot fire again. It schedules destruction at 3 seconds and the
	/// level check at 1 second, so the check runs while the object still exists.
	/// </summary>
	void HitByGoat(){
		HowManyEnemyCursorAppears.HowManyEnemies--;
		HitByGoatBoolean = true;
		if (transform.GetComponent<BoxCollider> () != null) {
			transform.GetComponent<BoxCollider> ().enabled = false;
		} else if (transform.GetComponent<CapsuleCollider> () != null) {
			transform.GetComponent<CapsuleCollider> ().enabled = false;
				} 
		Destroy(CatchHimText);
	
		if (transform.GetChild (0).name != "Civilian") {
			AnimationScript.GetComponentInChildren<Animation> ().Play ("HittingByGoatAnimatino1");
		} else {
			AnimationScript.GetComponentInChildren<Animation> ().Play ("HitByGoatAnimation");
		}
		Destroy(gameObject,3f);
		
		Invoke ("GoToNextLevelOrNot",1f);
		
		
	}

	/// <summary>
	/// Counts this kill, and if the total reaches the threshold for the stored level, saves the
	/// next level and enables FadeScript1 on the controller. The thresholds are 1 for levels 0 and
	/// -1, then 2, 6, 8, 10, 12, 14, 15, 18 and 22 for levels 1 to 9; at level 2 the sixth kill
	/// stores 3. Level 9 stores 9 again. An unset key reads as 0, and any other value counts
	/// nothing.
	/// </summary>
	void GoToNextLevelOrNot(){
		if(PlayerPrefs.GetInt("WhichLevel")==0 || PlayerPrefs.GetInt("WhichLevel")==-1){
			
			HowMuchEnemyKilled++;
			if(HowMuchEnemyKilled>=1){
				PlayerPrefs.SetInt("WhichLevel",1);
				ThidPersonExampleController.Instance.gameObject.GetComponent<FadeScript1>().enabled=true;
				
			}
		}
		
		else if(PlayerPrefs.GetInt("WhichLevel")==1){
			
			HowMuchEnemyKilled++;
			if(HowMuchEnemyKilled>=2){
				PlayerPrefs.SetInt("WhichLevel",2);	
				ThidPersonExampleController.Instance.gameObject.GetComponent<FadeScript1>().enabled=true;
				
			}
		}
		else if(PlayerPrefs.GetInt("WhichLevel")==2){
			
			HowMuchEnemyKilled++;
			if(HowMuchEnemyKilled>=6){
				PlayerPrefs.SetInt("WhichLevel",3);	
				ThidPersonExampleController.Instance.gameObject.GetComponent<FadeScript1>().enabled=true;
				
			}
		}
		
		else if(PlayerPrefs.GetInt("WhichLevel")==3){
			
			HowMuchEnemyKilled++;
			if(HowMuchEnemyKilled>=8){
				PlayerPrefs.SetInt("WhichLevel",4);
				ThidPersonExampleController.Instance.gameObject.GetComponent<FadeScript1>().enabled=true;
				
			}
		}
		else if(PlayerPrefs.GetInt("WhichLevel")==4){
			
			HowMuchEnemyKilled++;
			if(HowMuchEnemyKilled>=10){
				PlayerPrefs.SetInt("WhichLevel",5);
				ThidPersonExampleController.Instance.gameObject.GetComponent<FadeScript1>().enabled=true;
				
			}
		}
		
		else if(PlayerPrefs.GetInt("WhichLevel")==5){
			
			HowMuchEnemyKilled++;
			if(HowMuchEnemyKilled>=12){
				PlayerPrefs.SetInt("WhichLevel",6);
				ThidPersonExampleController.Instance.gameObject.GetComponent<FadeScript1>().enabled=true;
				
			}
		}
		
		else if(PlayerPrefs.GetInt("WhichLevel")==6){
			
			HowMuchEnemyKilled++;
			if(HowMuchEnemyKilled>=14){
				PlayerPrefs.SetInt("WhichLevel",7);
				ThidPersonExampleController.Instance.gameObject.GetComponent<FadeScript1>().enabled=true;
				
			}
		}
		
		else if(PlayerPrefs.GetInt("WhichLevel")==7){
			
			HowMuchEnemyKilled++;
			if(HowMuchEnemyKilled>=15){
				PlayerPrefs.SetInt("WhichLevel",8);
				
				ThidPersonExampleController.Instance.gameObject.GetComponent<FadeScript1>().enabled=true;
				
			}
		}
		
		else if(PlayerPrefs.GetInt("WhichLevel")==8){
			
			HowMuchEnemyKilled++;
			if(HowMuchEnemyKilled>=18){
				PlayerPrefs.SetInt("WhichLevel",9);
				
				ThidPersonExampleController.Instance.gameObject.GetComponent<FadeScript1>().enabled=true;
				
			}
		}
		
		else if(PlayerPrefs.GetInt("WhichLevel")==9){
			
			HowMuchEnemyKilled++;
			if(HowMuchEnemyKilled>=22){
				PlayerPrefs.SetInt("WhichLevel",9);
				ThidPersonExampleController.Instance.gameObject.GetComponent<FadeScript1>().enabled=true;
				
			}
		}
	}
}
