/*
 * Moves this character along waypoints while the Goat is within 50 units and it has not been hit,
 * as Patrolling does but without tag checks, kill counting or level changes. Each frame a pending
 * reversal flag is consumed first, then the index is wrapped and the character steps toward its
 * current waypoint. A trigger from an object named GOAT_ Head affects only an object named Enemy1;
 * 0.3 seconds later HitByGoat disables its collider, plays the hit clip and destroys it 3 seconds
 * later.
 */
using UnityEngine;

public class Patrollings : MonoBehaviour
{
	public bool HitByGoatBoolean=false;
	public GameObject DecideRunBackwordOrForword;
	public Transform[] waypoints;
	public float Speed;
	int curWayPoint;
	Vector3 Target;
	Vector3 MoveDirection;
	Vector3 Velocity;
	Vector3 targetPosition;
	public bool doPatrol = true;
	public MonoBehaviour AnimationScript;
	public GameObject Goat;
	bool Forword = true,Waypoint=true,Reverse=false;
	
	float WalkAndRunSpeed;
	// Use this for initialization
	void Start ()
	{
		WalkAndRunSpeed = Speed;
		curWayPoint = 0;
		
	}
	// Update is called once per frame
	void Update ()
	{
		float dist = Vector3.Distance (transform.position, Goat.transform.position);
		if (dist < 50f &&!HitByGoatBoolean) {
		
			// Handling the reversal before the range check wraps the stepped index in the same
			// frame: at index 0, reversing gives -1, which becomes the last waypoint.
			if(DecideRunBackwordOrForword.GetComponent<RunningBackWordOrForword>().SomeThingHitTheCollider){
					print ("yahoo2");
						if(Forword){
							Forword=false;
							Reverse=true;
							curWayPoint=curWayPoint-1;
						}
						else{
							
							Forword=true;
							Reverse=false;
							curWayPoint=curWayPoint+1;
						}
						DecideRunBackwordOrForword.GetComponent<RunningBackWordOrForword>().SomeThingHitTheCollider=false;
					}

			if (curWayPoint < waypoints.Length || DecideRunBackwordOrForword.GetComponent<RunningBackWordOrForword>().SomeThingHitTheCollider) {
				
				if (curWayPoint > waypoints.Length - 1) {
					curWayPoint = 0;
				}
				
				if (curWayPoint < 0) {
					curWayPoint = waypoints.Length - 1;
				}
				
				targetPosition = waypoints [curWayPoint].position;
				Target = waypoints [curWayPoint].position;
				MoveDirection = Target - transform.position;
				if (gameObject.rigidbody != null) {
					Velocity = gameObject.rigidbody.velocity;
		
				}
				if (MoveDirection.magnitude < 1) {
					if (Forword) {
						curWayPoint = curWayPoint + 1;
					} else {
						curWayPoint = curWayPoint - 1;
					}
					
				}
				
					Velocity = (MoveDirection.normalized) * Speed;
			} else {
				    if (doPatrol) {
				curWayPoint = 0;
				} else {
				Velocity = new Vector3 (0, 0, 0);
				}
			}

						// Below 20 units it runs at 1.5 times base speed, and between 20 and 40
						// units it walks. At exactly 20 units, or from 40 to 50, the previous clip
						// and speed stay.
						if (dist < 20) {
				AnimationScript.GetComponentInChildren<Animation>().Play("RunningAnimation");
				Speed=WalkAndRunSpeed+WalkAndRunSpeed/2;
							} else if (dist < 40 && dist > 20) {
				AnimationScript.GetComponentInChildren<Animation>().Play("WalkAnimation");
				Speed=WalkAndRunSpeed;
							}

			targetPosition.y = transform.position.y;
			transform.LookAt (targetPosition); 
			transform.position += transform.forward * Time.deltaTime * Speed;
		} else {
				if(!HitByGoatBoolean){
					AnimationScript.GetComponentInChildren<Animation>().Play("idle"); 
				}
		}
			
	}

	void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.name == "GOAT_ Head" && this.gameObject.name=="Enemy1") {
			HitByGoatBoolean=true;
		Destroy(rigidbody);
		rigidbody.isKinematic=true;
		// This targets a Patrolling component, not this one, so this Update keeps running but does
		// nothing because HitByGoatBoolean is set.
		if(transform.GetComponent<Patrolling>()!=null){
			transform.GetComponent<Patrolling>().enabled=false;
		}
		
		Invoke("HitByGoat",.3f);
			
		}
		
	}
	
	void HitByGoat()
	{
		HitByGoatBoolean=true;
		if(transform.GetComponent<BoxCollider>()!=null){
			transform.GetComponent<BoxCollider>().enabled=false;
		}
		else if(transform.GetComponent<CapsuleCollider>()!=null){
			transform.GetComponent<CapsuleCollider>().enabled=false;
		}
		AnimationScript.GetComponentInChildren<Animation>().Play("HittingByGoatAnimatino1");
		Destroy (gameObject,3f);
		
	}
}
