/*
 * Sets TriggerPick3Pick's static pick flag when a Human3-tagged collider enters.
 */
using UnityEngine;

public class TriggerPickLast : MonoBehaviour
{
    void OnTriggerEnter(Collider col)
    {

      

        if (col.gameObject.tag == "Human3")
        {

            TriggerPick3Pick.pick = true;


        }


    }
}
