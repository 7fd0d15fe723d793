/*
 * Flips the shared static PickBrake flags on several trigger classes: Trigger clears them and
 * NOTrigger sets them, touching the second and third pick classes only while the static H2 or H3
 * flag is on.
 */
using UnityEngine;

public class HandBrake : MonoBehaviour {
	public static bool H2=false;
	public static bool H3;
    public void Trigger()
    {
        TriggerPick.PickBrake = false;
        DropTrigger.PickBrake = false;
		TriggerPickLevel5.PickBrake = false;
		if (H2 == true) {
			TriggerPick2Pick.PickBrake = false;
		}
        if (H3 == true)
        {
            TriggerPick3Pick.PickBrake = false;
        }
    }
    public void NOTrigger()
    {
        TriggerPick.PickBrake = true;
        DropTrigger.PickBrake = true;
		TriggerPickLevel5.PickBrake = true;
		if (H2 == true) {
			TriggerPick2Pick.PickBrake = true;
		}
        if (H3 == true)
        {
            TriggerPick3Pick.PickBrake = true;
        }
    }
}
