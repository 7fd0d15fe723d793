/*
 * When the scene has no EventSystem on awake, this creates one with standalone and touch input
 * modules.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class EventSystemChecker : MonoBehaviour
{
	void Awake ()
	{
		if(!FindObjectOfType<EventSystem>())
		{
			GameObject e = new GameObject("EventSystem");
			e.AddComponent<EventSystem>();
			e.AddComponent<StandaloneInputModule>().forceModuleActive = true; // for testing through keyboard
			e.AddComponent<TouchInputModule>();
		}
	}
}
