/*
 * Three seconds after start, destroys the camera object and activates the players object.
 */
using UnityEngine;

public class SwitchCamera : MonoBehaviour {
	public GameObject camera;
	public GameObject playeres;

	void Start () {
		Invoke ("EnableCamera", 3f);
	}

	void EnableCamera(){
		Destroy (camera);
		playeres.SetActive (true);
	}
}
