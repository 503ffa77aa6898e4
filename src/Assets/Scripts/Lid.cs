/*
 * Opens or closes the lid on an upward mouse drag over the object tagged Lid, plays the matching
 * sound, and eases the lid toward its target angle each frame. The open state lives in
 * Status.IsLidOpen, which FlintWheel reads to put the flame out.
 */
using UnityEngine;

public class Lid : MonoBehaviour {
    private GameObject hitGameObject;
    private AudioClip zippoOpen;
    private AudioClip zippoClose;

    private float openRotate = 140f;
    private bool isToggled = false;

	// Use this for initialization
	void Start () {
        zippoOpen = Resources.Load("Sounds/zippo_open") as AudioClip;
        zippoClose = Resources.Load("Sounds/zippo_close") as AudioClip;
        Status.IsLidOpen = false;
	}
	
	// Update is called once per frame
	void Update () {
        // While the bottom case is open, the lid neither reacts to input nor animates.
        if(Status.IsBottomCaseOpen) {
            return;
        }

        if(Input.GetMouseButton(0)) {
            hitGameObject = Util.GetClickedGameObject();
            if(hitGameObject != null && hitGameObject.tag == "Lid") {
                float rotateVol = Input.GetAxis("Mouse Y");

                // isToggled latches after one toggle and is cleared only when the button is
                // released, so one drag flips the state once.
                if(rotateVol > 0 && !isToggled) {
                    isToggled = true;
                    if(!Status.IsLidOpen) {
                        Status.IsLidOpen = true;
                        this.audio.clip = zippoOpen;
                        this.audio.Play();
                    } else {
                        Status.IsLidOpen = false;
                        this.audio.clip = zippoClose;
                        this.audio.Play();
                    }
                }
            }
        } else {
            isToggled = false;
        }
        
        if(Status.IsLidOpen) {
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(new Vector3(0f, 0f, openRotate)), Time.deltaTime * 3f);
        } else {
            // Closing uses a factor of 12 against 3 for opening, so the lid shuts about four times
            // faster.
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(new Vector3(0f, 0f, 0f)), Time.deltaTime * 12f);
        }
	}
}
