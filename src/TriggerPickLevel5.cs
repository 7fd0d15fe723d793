/*
 * Runs a three-passenger pickup on a fixed timer instead of waiting for an arrival flag. While the
 * player stays in the zone with PickBrake true, the pick buttons show. Pick freezes the bus, hides
 * the HUD and both main and front cameras, shows the BusCharacter objects and hides the Door
 * objects, then starts a chain of Invokes. The chain lowers the bus, opens the doors and walks
 * Man1, Man3 and Female over. Each walker is then replaced by its dummy, the doors close, the bus
 * rises, and t5 restores driving and swaps the characters and doors back.
 */
using UnityEngine;
using UnityEngine.UI;

public class TriggerPickLevel5 : MonoBehaviour {

    public GameObject Brake;
    public GameObject PickButton;
    public GameObject PickPassenger;
    /// <summary>
    /// BusCharacter1-5 are shown only during boarding; t5 hides them again.
    /// </summary>
    public GameObject BusCharacter1; 
    public GameObject BusCharacter2;
    public GameObject BusCharacter3;
    public GameObject BusCharacter4;
    public GameObject BusCharacter5;
    /// <summary>
    /// Door1-5 are hidden during boarding and shown again in t5, the reverse of the BusCharacter
    /// objects.
    /// </summary>
    public GameObject Door1;
    public GameObject Door2;
    public GameObject Door3;
    public GameObject Door4;
    public GameObject Door5;
    public GameObject Man1;
    public GameObject Man3;
    public GameObject Female;
    public GameObject DropTrigger;
    public GameObject DummyMan1;
    public GameObject DummyMan3;
    public GameObject DummyFemale;
    
    public GameObject BusDoor1;
    public GameObject BusDoor2;
    public GameObject BusDoor3;
    public GameObject BusDoor4;
    public GameObject BusDoor5;
    public GameObject RccMainCamera;
    public GameObject FrontCamera;
    public GameObject BusFrontCameraPick;
    public GameObject BusFront;
    public GameObject GameTime;
    public GameObject Bus;
    public GameObject BusDU;
    public GameObject Gas;
    public GameObject Right;
    public GameObject Left;
    public GameObject HandBrake;
    public GameObject Pause;
    public GameObject Gear;
    public GameObject RPM;
    public GameObject Location;
    public GameObject Horn;
    public GameObject HealthBar;
    public GameObject Camera;
    public GameObject KMH;
    public GameObject Time;
    public GameObject Driver;
    public GameObject Score;
    public GameObject LS;
    public GameObject RS;
    public GameObject D;
    public GameObject R;
    public GameObject Control;
    public GameObject TriggerCollider;
    public GameObject TriggerParticle;
    public GameObject Traffic;

    /// <summary>
    /// Shared gate for the pick buttons. This class never clears it, unlike the other pickup
    /// triggers, which clear theirs on exit.
    /// </summary>
    public static bool PickBrake;

    /// <summary>
    /// Runs each physics step while a collider is inside, so the buttons reappear as long as
    /// PickBrake is true; only the Player tag counts.
    /// </summary>
    void OnTriggerStay(Collider col)
    {

        if (col.gameObject.tag == "Player" && PickBrake == true)
        {
            PickButton.SetActive(true);
            PickPassenger.SetActive(true);


        }



    }

    /// <summary>
    /// Timeline from this call: t1 at 1 s lowers the bus, t2 at 2 s opens the doors, t3 at 3 s
    /// starts all three walkers, t14 at 10 s seats Man3, t4 at 13 s closes the doors and seats the
    /// other two, t6 at 14 s raises the bus, and t5 at 15 s restores control.
    /// </summary>
    public void Pick()
    {

        PickButton.SetActive(false);
        Brake.GetComponent<Image>().enabled = false;




        Brake.SetActive(false);
        // Kinematic rigidbody and disabled controller keep the bus still through boarding; the
        // kinematic flag is set a second time below with the same value.
        Bus.GetComponent<Rigidbody>().isKinematic = true;
        PickPassenger.SetActive(false);
        RestartCode.Cam = false;


        BusCharacter1.SetActive(true);
        BusCharacter2.SetActive(true); 
        BusCharacter3.SetActive(true);
        BusCharacter4.SetActive(true);
        BusCharacter5.SetActive(true);
        Door1.SetActive(false);
        Door2.SetActive(false);
        Door3.SetActive(false);
        Door4.SetActive(false);
        Door5.SetActive(false);


        GameTime.SetActive(false);
        Bus.GetComponent<RCCCarControllerV2>().enabled = false;

        Bus.GetComponent<Rigidbody>().isKinematic = true;
      
        Gas.SetActive(false);
        Right.SetActive(false);
        Left.SetActive(false);
        HandBrake.SetActive(false);

        Gas.GetComponent<Image>().enabled = false;
        Right.GetComponent<Image>().enabled = false;
        Left.GetComponent<Image>().enabled = false;
        HandBrake.GetComponent<Image>().enabled = false;
        Pause.SetActive(false);
        Gear.SetActive(false);
        RPM.SetActive(false);
        Location.SetActive(false);
        Horn.SetActive(false);
        HealthBar.SetActive(false);
        Camera.SetActive(false);
        KMH.SetActive(false);
        Time.SetActive(false);
        Driver.SetActive(false);
        Score.SetActive(false);
        LS.SetActive(false);
        RS.SetActive(false);
        D.SetActive(false);
        R.SetActive(false);
        Control.SetActive(false);
        RccMainCamera.SetActive(false);
       // FrontCamera is turned off here, and t5 does not turn it back on.
       FrontCamera.SetActive(false);
        BusFront.SetActive(false);
        BusFrontCameraPick.SetActive(true);
        // The zone's collider and particle stay off after t5.
        TriggerCollider.GetComponent<BoxCollider>().enabled = false;
        TriggerParticle.SetActive(false);
        Traffic.GetComponent<CurvySpline>().enabled = false;



        Invoke("t1", 1f);


    }
    void t1()

    {

        BusDU.GetComponent<Animation>().Play("BusDown");
        Invoke("t2", 1f);

    }



    void t2()

    {

        BusDoor1.GetComponent<Animation>().Play("DoorOpen");
        BusDoor2.GetComponent<Animation>().Play("DoorOpen");
        BusDoor3.GetComponent<Animation>().Play("DoorOpen");
        BusDoor4.GetComponent<Animation>().Play("DoorOpen");
        BusDoor5.GetComponent<Animation>().Play("DoorOpen");
         


        Invoke("t3", 1f);



    }





    void t3()

    {

        // Enabling each walker's Traffic component alongside its walk clip moves it toward the
        // bus.
        Man1.GetComponent<Traffic>().enabled = true;
        Man1.GetComponent<Animation>().Play("walk");

        Man3.GetComponent<Traffic>().enabled = true;
        Man3.GetComponent<Animation>().Play("walk");

        Female.GetComponent<Traffic>().enabled = true;
        Female.GetComponent<Animation>().Play("walk");


        // Both delays count from t3. Man3 is seated 7 s in, and the doors close 10 s in, so Man3
        // is already replaced before they close.
        Invoke("t4",10f);
        Invoke("t14", 7f);
    }

    void t14()
    {
        
        Man3.SetActive(false);
        DummyMan3.SetActive(true);
    }
/// <summary>
/// Closes all doors, and hides Man1 and Female while showing their dummies, then hands off to t6
/// one second later.
/// </summary>
void t4()

    {

        BusDoor1.GetComponent<Animation>().Play("DoorClose");
        BusDoor2.GetComponent<Animation>().Play("DoorClose");
        BusDoor3.GetComponent<Animation>().Play("DoorClose");
        BusDoor4.GetComponent<Animation>().Play("DoorClose");
        BusDoor5.GetComponent<Animation>().Play("DoorClose");
        Man1.SetActive(false);
        DummyMan1.SetActive(true);

        Female.SetActive(false);
        DummyFemale.SetActive(true);
        Invoke("t6", 1f);

    }

    void t6()

    {

        BusDU.GetComponent<Animation>().Play("BusUp");
        Invoke("t5", 1f);
    }

    /// <summary>
    /// Restores the bus to driving: controller on, dynamic rigidbody, traffic spline on, and HUD
    /// and main camera back. It also turns off the pickup camera, hides the BusCharacter objects
    /// and shows the Door objects again.
    /// </summary>
    void t5()
    {
        GameTime.SetActive(true);
        RestartCode.Cam = true;
        Traffic.GetComponent<CurvySpline>().enabled = true;
        Bus.GetComponent<RCCCarControllerV2>().enabled = true;
        Bus.GetComponent<Rigidbody>().isKinematic = false;




        Gas.SetActive(true);
        Right.SetActive(true);
        Left.SetActive(true);
        HandBrake.SetActive(true);

        Gas.GetComponent<Image>().enabled = true;
        Right.GetComponent<Image>().enabled = true;
        Left.GetComponent<Image>().enabled = true;
        HandBrake.GetComponent<Image>().enabled = true;
        Pause.SetActive(true);
        Gear.SetActive(true);
        RPM.SetActive(true);
        Location.SetActive(true);
        Horn.SetActive(true);
        HealthBar.SetActive(true);
        Camera.SetActive(true);
        KMH.SetActive(true);
        Time.SetActive(true);
        Driver.SetActive(true);
        Score.SetActive(true);
        LS.SetActive(true);
        RS.SetActive(true);
        D.SetActive(true);
        R.SetActive(true);
        Control.SetActive(true);
        RccMainCamera.SetActive(true);
        BusFrontCameraPick.SetActive(false);
        BusCharacter1.SetActive(false);
        BusCharacter2.SetActive(false);
        BusCharacter3.SetActive(false);
        BusCharacter4.SetActive(false);
        BusCharacter5.SetActive(false);
        Door1.SetActive(true);
        Door2.SetActive(true);
        Door3.SetActive(true);
        Door4.SetActive(true);
        Door5.SetActive(true);

        // DropTrigger becomes active only after driving is restored.
        DropTrigger.SetActive(true);
    }

}
