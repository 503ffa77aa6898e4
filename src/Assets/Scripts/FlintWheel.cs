/*
 * Turns the flint wheel when it is dragged downward and lights the flame, and puts the flame out
 * whenever the lid is closed. PlayFire gives a short burst of sparks, while the fire and light
 * stay on until Update sees Status.IsLidOpen is false.
 */
using UnityEngine;
using System.Collections;

public class FlintWheel : MonoBehaviour {
    public GameObject sparks;
    public GameObject fire;
    public GameObject fireLight;

    private GameObject hitGameObject;
    private float rotateSpeed = 3f;

	// Update is called once per frame
	void Update () {
        if(Input.GetMouseButton(0)) {
            hitGameObject = Util.GetClickedGameObject();
            if(hitGameObject != null && hitGameObject.tag.Equals("FlintWheel")) {
                float rotateVol = Input.GetAxis("Mouse Y");
                if(rotateVol < 0) {
                    RotateToTarget(new Vector3(0f, 0f, transform.rotation.z - 50));
                    // This starts again on every frame the downward drag continues, so each frame
                    // restarts the sound and the spark timing.
                    StartCoroutine("PlayFire");
                }
            }
        }

        if(!Status.IsLidOpen){
            fireLight.light.range = 0f;
            fire.particleSystem.Stop();
        }
	}

    private IEnumerator PlayFire() {
        this.audio.Play();
        sparks.particleEmitter.emit = true;
        fireLight.light.range = 10f;
        fire.particleSystem.Play();
        // Sparks emit for 0.2 seconds; the fire and light are not stopped here.
        yield return new WaitForSeconds(0.2f);
        sparks.particleEmitter.emit = false; 
    }

    // Rotate the wheel towards its target
    private void RotateToTarget(Vector3 target) {
        transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.Euler(target), Time.deltaTime * rotateSpeed);
    }
}
