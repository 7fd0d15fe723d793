/*
 * Runs a timed passenger pickup at a bus stop trigger. While the player stays inside with
 * PickBrake true, the pick buttons show. Pick freezes the bus, hides the driving HUD, switches to
 * a front pickup camera and chains Invoke calls that lower the bus, open the doors and start the
 * passenger walking. When the static pick flag later becomes true, Update closes the doors, shows
 * DummyMan in place of Man, raises the bus and restores driving. The static flags are shared by
 * every instance of this class.
 */
using UnityEngine;
using UnityEngine.UI;

public class TriggerPick2Pick : MonoBehaviour
{ public GameObject Brake;
    public GameObject PickButton;
    public GameObject PickPassenger;
    public GameObject Man;
    public GameObject Needle;
    public GameObject DropTrigger;
    public GameObject DummyMan;
    /// <summary>
    /// Read and cleared only in t7; if it is true at that moment, CameraFront.FrontCam is set once.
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
    /// When true, the next Update runs the boarding finish once and then resets it.
    /// </summary>
    public static bool pick;
    private void Start()
    {
        // Man is activated one second after start rather than at once.
        Invoke("M", 1f);
        
    }

    void M()

    {
        Man.SetActive(true);
    }
    /// <summary>
    /// Runs on every physics step while a collider stays inside, so the buttons keep being re-shown
    /// while PickBrake is true; colliders without the Player tag are ignored.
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
    /// Leaving the zone hides the buttons and clears PickBrake, so re-entering shows nothing until
    /// PickBrake is set again.
    /// </summary>
    void OnTriggerExit(Collider col)
    {

        if (col.gameObject.tag == "Player")
        {
            
            PickBrake = false;
            PickButton.SetActive(false);
            PickPassenger.SetActive(false);


        }



    }



    /// <summary>
    /// Timeline from this call: t1 at 1 s lowers the bus, t2 at 2 s opens the doors, t3 at 3 s
    /// starts the walk. Both the Image and the GameObject of each control are turned off, and t5
    /// turns both back on.
    /// </summary>
    public void Pick()
    {

       
        Brake.GetComponent<Image>().enabled = false;
        

        Brake.SetActive(false);
        // A kinematic rigidbody and a disabled controller stop physics and input from moving the
        // bus while passengers board.
        Bus.GetComponent<Rigidbody>().isKinematic = true;
        Bus.GetComponent<RCCCarControllerV2>().enabled = false;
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
        // The zone's box collider and particle are switched off here, and t5 does not switch them
        // back on.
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

        // Enabling Man's Traffic component together with the walk clip sets the passenger moving.
        Man.GetComponent<Traffic>().enabled = true;
        Man.GetComponent<Animation>().Play("walk");

        Invoke("t4", 0f);
    }
    // Update is called once per frame
    void Update()
    {

        // If pick is set at time T, the doors close at T, t6 raises the bus at T+1, t5 restores
        // control at T+2 and t7 runs at T+2.1, just after control returns.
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

            

          
      
            

            // Cleared in the same frame so the close sequence and its Invokes are scheduled once
            // for each time the flag is set.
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
    /// Undoes Pick: the controller and a dynamic rigidbody return the bus to driving, the HUD and
    /// main camera come back, and the pickup camera goes off. Needle is hidden, and DropTrigger is
    /// activated only now that the bus can drive.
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
