/*
 * Turns this object about the vertical axis toward the last non-null entry of TheifsGameObjects,
 * choosing a new target only after the current one becomes null. It destroys itself once every
 * entry is null.
 */
using UnityEngine;

public class RotatingArrowTowardsTheEnemy : MonoBehaviour {
	public Transform[] TheifsGameObjects;
	private Transform GameObjectTowardsWhichArrowRotates;
	bool runLoop=true;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (GameObjectTowardsWhichArrowRotates == null) {
			if(CheckThereIsSomeThingPresentInArrayOrNot()){
				for(int i=0;i<TheifsGameObjects.Length;i++){
					if(TheifsGameObjects[i]!=null){
					GameObjectTowardsWhichArrowRotates=TheifsGameObjects[i];
						runLoop=false;
					}
				}
			}	
			else{
					Destroy(gameObject);
				}
		}
		if (GameObjectTowardsWhichArrowRotates != null) {
			var rotation = Quaternion.LookRotation(GameObjectTowardsWhichArrowRotates.position- transform.position, Vector3.up);
			// Keeping only the y and w components limits the blend to yaw, and each frame eases
			// through part of the remaining turn.
			transform.rotation = Quaternion.Slerp(new Quaternion(0,transform.rotation.y,0,transform.rotation.w), new Quaternion(0,rotation.y,0,rotation.w), Time.deltaTime*2);
				}

	}

	/// <summary>
	/// An empty array, or one holding only null entries, gives false, which makes Update destroy
	/// the arrow.
	/// </summary>
	bool CheckThereIsSomeThingPresentInArrayOrNot(){
		int counter = 0;
		for (int i=0; i<TheifsGameObjects.Length; i++) {
						if (TheifsGameObjects [i] != null) {
								counter++;
						}
				}
		if (counter > 0) {
						return true;

				} else {
						return false;
				}
	}
}
