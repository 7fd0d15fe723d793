using UnityEngine;

/// <summary>
/// Holds the camera flag that the pick-up, drop-off, settings and menu scripts set.
/// </summary>
public class RestartCode : MonoBehaviour {
	public static bool Cam;
}
