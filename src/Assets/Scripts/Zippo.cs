using UnityEngine;

public class Zippo : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Turns the zippo to face the main camera, using the camera's up direction.
        this.transform.rotation = Quaternion.LookRotation(-Camera.main.transform.forward, Camera.main.transform.up);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
