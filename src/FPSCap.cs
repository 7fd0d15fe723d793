/*
 * Turns off vsync so that the rate field becomes the enforced target frame rate.
 */
using UnityEngine;

public class FPSCap : MonoBehaviour {
    public int rate;

    void Start()
    {
        QualitySettings.vSyncCount = 0;
    }
	void Update () {
		if (Application.targetFrameRate != rate) {
			Application.targetFrameRate = rate;
		}
	}
}
