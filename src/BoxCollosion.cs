/*
 * Deletes any object whose collider enters this object's trigger.
 */
using UnityEngine;

public class BoxCollosion : MonoBehaviour {

	void OnTriggerEnter(Collider other){
		Destroy(other.gameObject);
	}
}
