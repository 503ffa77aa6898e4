/*
 * Holds the lid and bottom case state in static fields shared by all scripts; both start false.
 */
using UnityEngine;

public class Status : MonoBehaviour {
    private static bool isLidOpen = false;
    public static bool IsLidOpen
    {
        get { return isLidOpen; }
        set { isLidOpen = value; }
    }
    
    private static bool isBottomCaseOpen;
    public static bool IsBottomCaseOpen
    {
        get { return isBottomCaseOpen; }
        set { isBottomCaseOpen = value; }
    }
}
