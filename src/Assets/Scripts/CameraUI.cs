/*
 * Draws an on-screen control pad and orbits this object around the zippo while a direction button
 * is held. OnGUI only raises direction flags, because RepeatButton reports true while it is
 * pressed. Update reads the flags while the left mouse button is down and clears all of them on
 * release, so a flag from one press never carries into the next.
 */
using UnityEngine;

public class CameraUI : MonoBehaviour
{
    public GameObject zippo;

    private bool isUp = false;
    private bool isDown = false;
    private bool isLeft = false;
    private bool isRight = false;

    /// <summary>
    /// Degrees per second; at 60 frames a second each frame turns by about 1.5 degrees.
    /// </summary>
    private float speed = 90.0f;

    void OnGUI() {
        // The bottom 160 pixels of the screen are left outside the layout area.
        GUILayout.BeginArea(new Rect(0, 0, Screen.width, Screen.height-160));
            GUILayout.BeginVertical();
                GUILayout.BeginHorizontal();
                    if(GUILayout.Button("<size=60>Reset</size>")) {
                        // Loads the scene named stage, which resets the lid and the view.
                        Application.LoadLevel("stage");
                    }
                    if(GUILayout.RepeatButton("<size=60>Up</size>")) {
                        isUp = true;
                    }
                    if(GUILayout.Button("<size=60>Quit</size>")) {
                        Application.Quit();
                    }
                GUILayout.EndHorizontal();

                GUILayout.BeginHorizontal();
                    GUILayout.BeginVertical();
                        GUILayout.FlexibleSpace();
                        if(GUILayout.RepeatButton("<size=60>Left</size>")) {
                            isLeft = true;
                        }
                        GUILayout.FlexibleSpace();
                    GUILayout.EndVertical();

                    GUILayout.FlexibleSpace();

                    GUILayout.BeginVertical();
                        GUILayout.FlexibleSpace();
                        if(GUILayout.RepeatButton("<size=60>Right</size>")) {
                            isRight = true;
                        }
                        GUILayout.FlexibleSpace();
                    GUILayout.EndVertical();
                GUILayout.EndHorizontal();

                if(GUILayout.RepeatButton("<size=60>Down</size>")) {
                    isDown = true;
                }
            GUILayout.EndVertical();
        GUILayout.EndArea();
    }

    // Use this for initialization
    void Start()
    {

    }

   
    void Update()
    {
        if(Input.GetMouseButton(0)) {
            // Only one flag acts per frame, checked in the order up, down, right, left, so if two
            // are raised the earlier one wins.
            if(isUp) {
                transform.RotateAround(zippo.transform.position, Vector3.right, Time.deltaTime * speed);
            } else if(isDown) {
                transform.RotateAround(zippo.transform.position, Vector3.left, Time.deltaTime * speed);
            } else if(isRight) {
                transform.RotateAround(zippo.transform.position, Vector3.up, Time.deltaTime * speed);
            } else if(isLeft) {
                transform.RotateAround(zippo.transform.position, Vector3.down, Time.deltaTime * speed);
            }
        }

        // Clearing here rather than in OnGUI keeps the rotation going for every frame the press
        // lasts.
        if(Input.GetMouseButtonUp(0)) {
            isUp = false;
            isDown = false;
            isLeft = false;
            isRight = false;
        }
    }
}
