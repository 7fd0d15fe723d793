/*
 * Runs the same timed pickup as the other stop trigger, keyed to its own static flags. While the
 * player stays inside with PickBrake true, the pick buttons appear. Pick freezes the bus, hides
 * the HUD, moves to the pickup camera and chains delayed calls that lower the bus, open the doors
 * and walk Man to the bus. Once TriggerPickLast sets the static pick flag, Update closes the
 * doors, shows DummyMan instead of Man, raises the bus and restores driving. This version also
 * keeps Man active around the zone exit and at the start of Pick.
 */
using UnityEngine;
using UnityEngine.UI;

public class TriggerPick3Pick : MonoBehaviour
{ public GameObject Brake;
    public GameObject PickButton;
    public GameObject PickPassenger;
    public GameObject Man;
    public GameObject Needle;
    public GameObject DropTrigger;
    public GameObject DummyMan;
    /// <summary>
    /// Checked and cleared only in t7; if true then, it sets CameraFront.FrontCam once.
    /// </summary>
    public static bool CheckCam = false;
    public GameObject BusDoor1;
    public GameObject BusDoor2;
    public GameObject BusDoor3;
    public GameObject BusDoor4;
    public GameObject BusDoor5;
    public GameObject RccMainCamera;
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
    public static bool PickBrake;
    /// <summary>
    /// Set true by TriggerPickLast when a Human3-tagged collider enters; Update consumes it once
    /// and resets it.
    /// </summary>
    public static bool pick;
    private void Start()
    {
        // Man appears three seconds after start.
        Invoke("M", 3f);
        
    }

    void M()

    {
        Man.SetActive(true);
    }
    /// <summary>
    /// Fires each physics step while inside, so the buttons are re-shown continuously while
    /// PickBrake stays true.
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
    /// On exit the buttons hide and PickBrake clears. Man is activated now and again 0.1 s later
    /// through M1, so it is active even if something turns it off in between.
    /// </summary>
    void OnTriggerExit(Collider col)
    {

        if (col.gameObject.tag == "Player")
        {
            Man.SetActive(true);
            PickBrake = false;
            PickButton.SetActive(false);
            PickPassenger.SetActive(false);
            Invoke("M1", .1f);

        }



    }
    void M1()

    {
        Man.SetActive(true);
    }

    /// <summary>
    /// Starts the sequence: t1 at 1 s lowers the bus, t2 at 2 s opens the doors, t3 at 3 s starts
    /// Man walking.
    /// </summary>
    public void Pick()
    {

       
        Brake.GetComponent<Image>().enabled = false;

       


       
       
        Brake.SetActive(false);
        // Kinematic rigidbody plus disabled controller hold the bus still during boarding.
        Bus.GetComponent<Rigidbody>().isKinematic = true;
        Bus.GetComponent<RCCCarControllerV2>().enabled = false;
        // Hides DummyMan and shows Man, so the walker, not the seated figure, is the one present
        // during boarding.
        DummyMan.SetActive(false);
        Man.SetActive(true);

        PickButton.SetActive(false);
        RestartCode.Cam = false;
        RccMainCamera.SetActive(false);
        GameTime.SetActive(false);
        PickPassenger.SetActive(false);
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
        BusFront.SetActive(false);
        BusFrontCameraPick.SetActive(true);
        // These stay disabled after t5, which does not re-enable them.
        TriggerCollider.GetComponent<BoxCollider>().enabled = false;
        TriggerParticle.SetActive(false);

        // Traffic spline movement pauses during boarding and resumes in t5.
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

        // The Traffic component on Man, together with the walk clip, moves the passenger toward
        // the bus.
        Man.GetComponent<Traffic>().enabled = true;
        Man.GetComponent<Animation>().Play("walk");

        Invoke("t4", 0f);
    }
    // Update is called once per frame
    void Update()
    {

        // Example: with pick set at time T, the doors close at T, the bus rises at T+1, control
        // returns at T+2 and t7 runs at T+2.1.
        if (pick == true)
        {
            print("true");
            BusDoor1.GetComponent<Animation>().Play("DoorClose");
            BusDoor2.GetComponent<Animation>().Play("DoorClose");
            BusDoor3.GetComponent<Animation>().Play("DoorClose");
            BusDoor4.GetComponent<Animation>().Play("DoorClose");
            BusDoor5.GetComponent<Animation>().Play("DoorClose");
            Man.SetActive(false);
            DummyMan.SetActive(true);


            Invoke("t6", 1f);
            Invoke("t7", 2.1f);

            

          
      
            

            // Reset in the same frame so the doors close and the delayed calls are queued once for
            // each time the flag is set.
            pick = false;



        }




    }

    void t7()
    {
        if (CheckCam)
        {
            CameraFront.FrontCam = true;
            CheckCam = false;
        }




    }

    void t6()

    {

        BusDU.GetComponent<Animation>().Play("BusUp");
        Invoke("t5", 1f);
    }

    /// <summary>
    /// Reverses Pick's freeze and HUD hiding, turns off the pickup camera, hides Needle and
    /// activates DropTrigger once the bus can drive again.
    /// </summary>
    void t5()
    {
        Bus.GetComponent<RCCCarControllerV2>().enabled = true;
        RestartCode.Cam = true;
        Needle.SetActive(false);
        GameTime.SetActive(true);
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

        DropTrigger.SetActive(true);
    }

}
