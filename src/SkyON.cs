/*
 * Sets the scene skybox to the assigned material when the object starts.
 */
using UnityEngine;

public class SkyON : MonoBehaviour 
{
    public Material city;

    void Start()
    {
        RenderSettings.skybox = city;
    }

    void Update()
    {

    }
}
