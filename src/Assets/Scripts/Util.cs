/*
 * Casts a ray from the main camera through the mouse position and returns the first object hit, or
 * null.
 */
using UnityEngine;

public class Util : MonoBehaviour {
    static public GameObject GetClickedGameObject() {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        if (Physics.Raycast(ray, out hit, Mathf.Infinity)) {
            return hit.transform.gameObject;
        } else {
            return null;
        }
    }
}
