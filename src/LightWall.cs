/*
 * When L is pressed, makes this object's material glow white and passes the new emission to
 * Unity's realtime global illumination.
 */
using UnityEngine;

public class LightWall : MonoBehaviour {

	Renderer renderer;
	Material mat;

	void Start () {
		renderer = gameObject.GetComponent<Renderer>();
	}

	void Update () {
		if (Input.GetKeyDown (KeyCode.L)) {
			
				Color color = Color.white * Mathf.LinearToGammaSpace (4f);
				renderer.material.SetColor ("_EmissionColor", color);
				DynamicGI.SetEmissive (renderer, color);
		} 
	}
}
