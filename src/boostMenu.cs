/*
 * Runs a shop of six one-time boosts bought with coins held by the shared data component, using a
 * two-press confirmation per item. The first press of an item's button records its key in workwith
 * and sets counter to 1. A second press of the same button buys it if coins suffice, or otherwise
 * plays an error sound, and both outcomes clear the selection. Ownership is read from and written
 * to PlayerPrefs under two-letter keys, which the item buttons read by the same key. Other scripts
 * read the is* flags and may reset counter and workwith.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class boostMenu : MonoBehaviour
{
	public AudioSource systemnoize;
	public AudioClip error;
	public AudioClip press;

	public GameObject boostmenu;
	public GameObject shopmenu;

	/// <summary>
	/// Each flag is 1 when that boost is owned; PlayerPrefs.GetInt gives 0 for a key never saved,
	/// so a fresh install owns nothing.
	/// </summary>
	public int isdcoins;
	public int istricoins;
	public int issharkrep;
	public int ispissworld;
	public int isspeedd;
	public int isgodmode;

	/// <summary>
	/// Key of the item awaiting confirmation, or empty when none; while it is set, presses on any
	/// other item are ignored.
	/// </summary>
	public string workwith = "";

	/// <summary>
	/// Confirmation step: 0 before the first press of an item, 1 after it.
	/// </summary>
	public byte counter;

	NewBehaviourScript1 dt;

	void Start () 
	{
		isdcoins = PlayerPrefs.GetInt ("dc");
		istricoins = PlayerPrefs.GetInt ("tc");
		issharkrep = PlayerPrefs.GetInt ("sr");
		ispissworld = PlayerPrefs.GetInt ("pw");
		isspeedd = PlayerPrefs.GetInt ("sd");
		isgodmode = PlayerPrefs.GetInt ("gd");
		counter = 0;
		dt = GameObject.FindGameObjectWithTag ("Datas").GetComponent<NewBehaviourScript1>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Only the in-memory godmode flag is cleared after 500 metres; this file leaves the saved
		// gd key at 1, so Start on a later load reads it as owned again.
		if (dt.meters > 500 && isgodmode == 1)
		{
			isgodmode = 0;
		}
		if (CrossPlatformInputManager.GetButtonDown ("dcoins"))
		{
			// Example: the first dcoins press sets workwith to dc and counter to 1; a second press
			// with 130 coins buys it and leaves 30, while with 80 coins it plays the error sound
			// and clears the selection.
			if (workwith == "" || workwith == "dc") 
			{
				// An owned item ignores presses, so it cannot be bought twice.
				if (isdcoins != 1) 
				{
					if (counter == 0)
					{
						workwith = "dc";
						counter += 1;
					} 
					else if (counter == 1 && dt.coins >= 100) 
					{
						workwith = "";
						isdcoins = 1;
						counter = 0;
						// The deduction comes before SaveResultsGlobal, so that call sees the new
						// balance.
						dt.coins -= 100;
						dt.SaveResultsGlobal ();
						PlayerPrefs.SetInt ("dc", 1);
						systemnoize.PlayOneShot (press);
					} 
					else if (counter == 1 && dt.coins < 100) 
					{
						workwith = "";
						isdcoins = 0;
						counter = 0;
						dt.SaveResultsGlobal ();
						systemnoize.PlayOneShot (error);
					}
				}
			}
		}

		// The remaining items repeat the same flow with their own key and price: tc 200, sr 150,
		// pw 200, sd 150, gd 200.
		if (CrossPlatformInputManager.GetButtonDown ("tcoins"))
		{
			if (workwith == "" || workwith == "tc") 
			{
				if (istricoins != 1)
				{
					if (counter == 0) 
					{
						workwith = "tc";
						counter += 1;
					} 
					else if (counter == 1 && dt.coins >= 200) 
					{
						workwith = "";
						istricoins = 1;
						counter = 0;
						dt.coins -= 200;
						dt.SaveResultsGlobal ();
						PlayerPrefs.SetInt ("tc", 1);
						systemnoize.PlayOneShot (press);
					} 
					else if (counter == 1 && dt.coins < 200)
					{
						workwith = "";
						istricoins = 0;
						counter = 0;
						dt.SaveResultsGlobal ();
						systemnoize.PlayOneShot (error);
					}
				}
			}
		}

		if (CrossPlatformInputManager.GetButtonDown ("sharkrep"))
		{
			if (workwith == "" || workwith == "sr") 
			{
				if (issharkrep != 1) 
				{
					if (counter == 0) 
					{
						workwith = "sr";
						counter += 1;
					} 
					else if (counter == 1 && dt.coins >= 150)
					{
						workwith = "";
						issharkrep = 1;
						counter = 0;
						dt.coins -= 150;
						dt.SaveResultsGlobal ();
						PlayerPrefs.SetInt ("sr", 1);
						systemnoize.PlayOneShot (press);
					} 
					else if (counter == 1 && dt.coins < 150) 
					{
						workwith = "";
						issharkrep = 0;
						counter = 0;
						dt.SaveResultsGlobal ();
						systemnoize.PlayOneShot (error);
					}
				}
			}
		}

		if (CrossPlatformInputManager.GetButtonDown ("pissworld"))
		{
			if (workwith == "" || workwith == "pw") 
			{
				if (ispissworld != 1) 
				{
					if (counter == 0) 
					{
						workwith = "pw";
						counter += 1;
					} 
					else if (counter == 1 && dt.coins >= 200) 
					{
						workwith = "";
						ispissworld = 1;
						counter = 0;
						dt.coins -= 200;
						dt.SaveResultsGlobal ();
						PlayerPrefs.SetInt ("pw", 1);
						systemnoize.PlayOneShot (press);
					} 
					else if (counter == 1 && dt.coins < 200)
					{
						workwith = "";
						ispissworld = 0;
						counter = 0;
						dt.SaveResultsGlobal ();
						systemnoize.PlayOneShot (error);
					}
				}
			}
		}

		if (CrossPlatformInputManager.GetButtonDown ("speedd"))
		{
			if (workwith == "" || workwith == "sd") 
			{
				if (isspeedd != 1) 
				{
					if (counter == 0) 
					{
						workwith = "sd";
						counter += 1;
					} 
					else if (counter == 1 && dt.coins >= 150) 
					{
						workwith = "";
						isspeedd = 1;
						counter = 0;
						dt.coins -= 150;
						dt.SaveResultsGlobal ();
						PlayerPrefs.SetInt ("sd", 1);
						systemnoize.PlayOneShot (press);
					} 
					else if (counter == 1 && dt.coins < 150)
					{
						workwith = "";
						isspeedd = 0;
						counter = 0;
						dt.SaveResultsGlobal ();
						systemnoize.PlayOneShot (error);
					}
				}
			}
		}

		if (CrossPlatformInputManager.GetButtonDown ("godmode"))
		{
			if (workwith == "" || workwith == "gd") 
			{
				if (isgodmode != 1) 
				{
					if (counter == 0) 
					{
						workwith = "gd";
						counter += 1;
					} 
					else if (counter == 1 && dt.coins >= 200) 
					{
						workwith = "";
						isgodmode = 1;
						counter = 0;
						dt.coins -= 200;
						dt.SaveResultsGlobal ();
						PlayerPrefs.SetInt ("gd", 1);
						systemnoize.PlayOneShot (press);
					}
					else if (counter == 1 && dt.coins < 200)
					{
						workwith = "";
						isgodmode = 0;
						counter = 0;
						dt.SaveResultsGlobal ();
						systemnoize.PlayOneShot (error);
					}
				}
			}
		}
		if (CrossPlatformInputManager.GetButtonDown ("MoreCoins"))
		{
			// Swaps this boost panel for the shop panel.
			boostmenu.SetActive (false);
			shopmenu.SetActive (true);
		}

		if (CrossPlatformInputManager.GetButtonDown ("ShopBack1")) 
		{
			// Scene 0 is loaded only when LoadResultsGlobal returns true.
			if (dt.LoadResultsGlobal ()) 
			{
				SceneManager.LoadScene (0);
			}
		}
	}
}
