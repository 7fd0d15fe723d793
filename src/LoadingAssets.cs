/*
 * Resets the time scale and several saved mode flags, then loads the Environment scene
 * asynchronously. The coroutine resumes once loading finishes.
 */
using UnityEngine;
using System.Collections;

public class LoadingAssets : MonoBehaviour {

	IEnumerator Start() {

		Time.timeScale = 1;

		PlayerPrefs.SetInt ("Level", 0);
		PlayerPrefs.SetInt ("Garage", 0);
		PlayerPrefs.SetInt ("Main", 1);
		PlayerPrefs.SetInt ("Restart1", 0);
		PlayerPrefs.SetInt ("FMode", 0);
		PlayerPrefs.SetInt ("SMode", 0);

		AsyncOperation async = Application.LoadLevelAsync ("Environment");
		yield return async;
		Debug.Log ("Loading complete");
	}

}
