/*
 * Drives a level choice screen with twenty numbered pairs of methods. Each public LevelN resets
 * Restart1, shows the loading panel, hides Pannel and schedules LeN two seconds later. LeN then
 * stores N under the Level preference, activates the matching LN object and hides the loading
 * panel again. Back instead zeroes Level and Restart1 and shows SelectMode. Start zeroes 2Level
 * and sets the static OnlyOnce1 flag.
 */
using UnityEngine;

public class LevelCode2 : MonoBehaviour {
	/// <summary>
	/// Back shows this object, so it must be assigned or Back fails at SetActive.
	/// </summary>
	public GameObject SelectMode;
		/// <summary>
		/// LevelN shows this object and the scheduled LeN hides it, so it stays up for the
		/// two-second wait.
		/// </summary>
		public GameObject LoadingPannel;
		/// <summary>
		/// L1 to L20 are matched by number: LeN activates only LN, so swapping two assignments
		/// swaps which object a choice opens.
		/// </summary>
		public GameObject L1;
		public GameObject L2;
		public GameObject L3;
		public GameObject L4;
		public GameObject L5;
		public GameObject L6;
		public GameObject L7;
		public GameObject L8;
		public GameObject L9;
		public GameObject L10;
		public GameObject L11;
		public GameObject L12;
		public GameObject L13;
		public GameObject L14;
		public GameObject L15;
		public GameObject L16;
		public GameObject L17;
		public GameObject L18;
		public GameObject L19;
		public GameObject L20;
	    /// <summary>
	    /// LevelN and Back hide this at once, not after the delay.
	    /// </summary>
	    public GameObject Pannel;
       /// <summary>
       /// Because the flag is static, every instance shares it and it outlives scene loads; each
       /// Start sets it true again.
       /// </summary>
       public static bool OnlyOnce1;

	void Start () {
		
		// Runs each time this component starts and overwrites any earlier 2Level value with 0.
		PlayerPrefs.SetInt ("2Level", 0);
		OnlyOnce1 = true;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Level is written before L1 is activated, so a script on L1 that reads Level while it is
	/// being enabled already sees 1.
	/// </summary>
	void Le1()
	{
		PlayerPrefs.SetInt ("Level", 1);
		L1.SetActive (true);
		LoadingPannel.SetActive (false);
	}

	/// <summary>
	/// Works like Le1 with 2 and L2; Le3 to Le20 follow the same pattern with their own number and
	/// object.
	/// </summary>
	void Le2()
	{
		PlayerPrefs.SetInt ("Level", 2);
		L2.SetActive (true);
		LoadingPannel.SetActive (false);
	}

	void Le3()
	{
		PlayerPrefs.SetInt ("Level", 3);
		L3.SetActive (true);
		LoadingPannel.SetActive (false);
	}

	void Le4()
	{
		PlayerPrefs.SetInt ("Level", 4);
		L4.SetActive (true);
		LoadingPannel.SetActive (false);
	}

	void Le5()
	{
		PlayerPrefs.SetInt ("Level", 5);
		L5.SetActive (true);
		LoadingPannel.SetActive (false);
	}

	void Le6()
	{
		PlayerPrefs.SetInt ("Level", 6);
		L6.SetActive (true);
		LoadingPannel.SetActive (false);
	}

	void Le7()
	{
		PlayerPrefs.SetInt ("Level", 7);
		L7.SetActive (true);
		LoadingPannel.SetActive (false);
	}

	void Le8()
	{
		PlayerPrefs.SetInt ("Level", 8);
		L8.SetActive (true);
		LoadingPannel.SetActive (false);
	}

	void Le9()
	{
		PlayerPrefs.SetInt ("Level", 9);
		L9.SetActive (true);
		LoadingPannel.SetActive (false);
	}

	void Le10()
	{
		PlayerPrefs.SetInt ("Level", 10);
		L10.SetActive (true);
		LoadingPannel.SetActive (false);
	}

	void Le11()
	{
		PlayerPrefs.SetInt ("Level", 11);
		L11.SetActive (true);
		LoadingPannel.SetActive (false);
	}

	void Le12()
	{
		PlayerPrefs.SetInt ("Level", 12);
		L12.SetActive (true);
		LoadingPannel.SetActive (false);
	}

	void Le13()
	{
		PlayerPrefs.SetInt ("Level", 13);
		L13.SetActive (true);
		LoadingPannel.SetActive (false);
	}

	void Le14()
	{
		PlayerPrefs.SetInt ("Level", 14);
		L14.SetActive (true);
		LoadingPannel.SetActive (false);
	}

	void Le15()
	{
		PlayerPrefs.SetInt ("Level", 15);
		L15.SetActive (true);
		LoadingPannel.SetActive (false);
	}

	void Le16()
	{
		PlayerPrefs.SetInt ("Level", 16);
		L16.SetActive (true);
		LoadingPannel.SetActive (false);
	}

	void Le17()
	{
		PlayerPrefs.SetInt ("Level", 17);
		L17.SetActive (true);
		LoadingPannel.SetActive (false);
	}

	void Le18()
	{
		PlayerPrefs.SetInt ("Level", 18);
		L18.SetActive (true);
		LoadingPannel.SetActive (false);
	}

	void Le19()
	{
		PlayerPrefs.SetInt ("Level", 19);
		L19.SetActive (true);
		LoadingPannel.SetActive (false);
	}

	void Le20()
	{
		PlayerPrefs.SetInt ("Level", 20);
		L20.SetActive (true);
		LoadingPannel.SetActive (false);
	}

	/// <summary>
	/// Invoke looks up Le1 by its string name, so renaming an LeN method stops its level from
	/// opening, and Unity only logs an error.
	/// </summary>
	public void Level1()
		{
		PlayerPrefs.SetInt ("Restart1", 0);
			LoadingPannel.SetActive (true);
			// Calling Level1 twice within two seconds queues two Le1 calls, and the second just
			// repeats the same writes and SetActive.
			Invoke ("Le1", 2);
        Pannel.SetActive(false);
		}

	public void Level2()
	{
		PlayerPrefs.SetInt ("Restart1", 0);
			LoadingPannel.SetActive (true);
			Invoke ("Le2", 2);
        Pannel.SetActive(false);
		}

	public void Level3()
	{
		PlayerPrefs.SetInt ("Restart1", 0);
			LoadingPannel.SetActive (true);
			Invoke ("Le3", 2);
        Pannel.SetActive(false);
		}

	public void Level4()
	{
		PlayerPrefs.SetInt ("Restart1", 0);
			LoadingPannel.SetActive (true);
			Invoke ("Le4", 2);
        Pannel.SetActive(false);
		}

	public void Level5()
	{
		PlayerPrefs.SetInt ("Restart1", 0);
			LoadingPannel.SetActive (true);
			Invoke ("Le5", 2);
        Pannel.SetActive(false);
		}

	public void Level6()
	{
		PlayerPrefs.SetInt ("Restart1", 0);
			LoadingPannel.SetActive (true);
			Invoke ("Le6", 2);
        Pannel.SetActive(false);
		}

	public void Level7()
	{
		PlayerPrefs.SetInt ("Restart1", 0);
			LoadingPannel.SetActive (true);
			Invoke ("Le7", 2);
        Pannel.SetActive(false);
		}

	public void Level8()
	{
		PlayerPrefs.SetInt ("Restart1", 0);
			LoadingPannel.SetActive (true);
			Invoke ("Le8", 2);
        Pannel.SetActive(false);
		}

	public void Level9()
	{
		PlayerPrefs.SetInt ("Restart1", 0);
			LoadingPannel.SetActive (true);
			Invoke ("Le9", 2);
        Pannel.SetActive(false);
		}

	public void Level10()
	{
		PlayerPrefs.SetInt ("Restart1", 0);
			LoadingPannel.SetActive (true);
			Invoke ("Le10", 2);
        Pannel.SetActive(false);
		}

	public void Level11()
	{
		PlayerPrefs.SetInt ("Restart1", 0);
			LoadingPannel.SetActive (true);
			Invoke ("Le11", 2);
        Pannel.SetActive(false);
		}

	public void Level12()
	{
		PlayerPrefs.SetInt ("Restart1", 0);
			LoadingPannel.SetActive (true);
			Invoke ("Le12", 2);
        Pannel.SetActive(false);
		}

	public void Level13()
	{
		PlayerPrefs.SetInt ("Restart1", 0);
			LoadingPannel.SetActive (true);
			Invoke ("Le13", 2);
        Pannel.SetActive(false);
		}

	public void Level14()
	{
		PlayerPrefs.SetInt ("Restart1", 0);
			LoadingPannel.SetActive (true);
			Invoke ("Le14", 2);
        Pannel.SetActive(false);
		}

	public void Level15()
	{
		PlayerPrefs.SetInt ("Restart1", 0);
			LoadingPannel.SetActive (true);
			Invoke ("Le15", 2);
        Pannel.SetActive(false);
		}

	public void Level16()
	{
		PlayerPrefs.SetInt ("Restart1", 0);
			LoadingPannel.SetActive (true);
			Invoke ("Le16", 2);
        Pannel.SetActive(false);
		}

	public void Level17()
	{
		PlayerPrefs.SetInt ("Restart1", 0);
			LoadingPannel.SetActive (true);
			Invoke ("Le17", 2);
        Pannel.SetActive(false);
		}

	public void Level18()
	{
		PlayerPrefs.SetInt ("Restart1", 0);
			LoadingPannel.SetActive (true);
			Invoke ("Le18", 2);
        Pannel.SetActive(false);
		}

	public void Level19()
	{
		PlayerPrefs.SetInt ("Restart1", 0);
			LoadingPannel.SetActive (true);
			Invoke ("Le19", 2);
        Pannel.SetActive(false);
		}

	public void Level20()
	{
		PlayerPrefs.SetInt ("Restart1", 0);
			LoadingPannel.SetActive (true);
			// Adding a level means a new LN field, an LeN method and a LevelN method that follow
			// this pattern.
			Invoke ("Le20", 2);
        Pannel.SetActive(false);
		}

		/// <summary>
		/// No pending LeN invoke is cancelled, so a level chosen less than two seconds before Back
		/// still activates its object after SelectMode is shown.
		/// </summary>
		public void Back()
		{PlayerPrefs.SetInt ("Level", 0);
			PlayerPrefs.SetInt ("Restart1", 0);
			this.SelectMode.SetActive (true);
        Pannel.SetActive(false);
		}
}
