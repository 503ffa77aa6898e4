/*
 * Each frame copies the lid's rotation onto this object's rotation.
 */
using UnityEngine;

public class Cam : MonoBehaviour {
    public GameObject lid;

   	void Update () {
        this.transform.rotation = lid.transform.rotation;  
	}
}
