/*
 * Sets a public flag when an object named GermanShepherd enters this trigger; Patrolling clears it
 * after reading it.
 */
using UnityEngine;

public class RunningBackWordOrForword : MonoBehaviour {

	public bool SomeThingHitTheCollider=false;
	
	private void OnTriggerEnter(Collider col){
		if(col.gameObject.name=="GermanShepherd"){
			SomeThingHitTheCollider=true;
			print ("Yahoo");
		}
	}
}
