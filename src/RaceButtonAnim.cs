/*
 * Trigger deactivates all five assigned bus objects and NOTrigger reactivates them, so the two
 * calls switch the whole set off and on together.
 */
using UnityEngine;

public class RaceButtonAnim : MonoBehaviour {
    public GameObject Bus1;
    public GameObject Bus2;
    public GameObject Bus3;
    public GameObject Bus4;
    public GameObject Bus5;    
    public void Trigger()
    {        
        Bus1.SetActive(false);
        Bus2.SetActive(false);
        Bus3.SetActive(false);
        Bus4.SetActive(false);
        Bus5.SetActive(false);
    }
    public void NOTrigger()
    {        
        Bus1.SetActive(true);
        Bus2.SetActive(true);
        Bus3.SetActive(true);
        Bus4.SetActive(true);
        Bus5.SetActive(true);
    }
}
