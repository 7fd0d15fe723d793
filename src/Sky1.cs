using UnityEngine;

public class Sky1 : MonoBehaviour
{
	//change the skybox of the game
	public Material city;

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player")
		{
			// The skybox stays changed after leaving, since there is no exit handler.
			RenderSettings.skybox = city;
		}
	}
	// Update is called once per frame
	void Update () {

	}
}
