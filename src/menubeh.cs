/*
 * Drives the main menu and the switch into a run within one scene. Start puts everything into menu
 * state, with gameplay components disabled, scenery hidden and menu music set by the shared
 * ismusic value. Each frame, Update keeps the music sources and the speed-boost button consistent,
 * adds run metres while the player controller is enabled, and then handles menu buttons. Most
 * buttons swap which panel is active and toggle between homefilter for the home screen and
 * deepfilter for submenus. A Play press enables all gameplay components at once, and a restart
 * flag in PlayerPrefs makes a reloaded scene press Play by itself.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

public class menubeh : MonoBehaviour 
{
	public bool isplay;

	public GameObject aboutmenu;
	public GameObject langbackbutton;

	public GameObject missiononstart;

	/// <summary>
	/// True when the PlayerPrefs restart key is 1 at Start; while it stays true, Update resumes
	/// time and presses Play virtually.
	/// </summary>
	private bool isrestarted;

	public int hobocost;
	public int policecost;
	public int jesuscost;

	public Image coinim;
	public Sprite newcoinin;

	public Animator pixelanim;

	public GameObject confirmmenu;

	public GameObject Attentionmenu;

	public GameObject pausecomps;
	public GameObject pause;


	public GameObject ships;
	public GameObject clouds;
	public GameObject islands;
	public GameObject birds;

	public GameObject decor1;
	public GameObject decor2;

	private NewBehaviourScript1 dt;
	public move mvng;

	public AudioSource gameau;
	public AudioSource menuau;

	public UnityStandardAssets.Characters.FirstPerson.RigidbodyFirstPersonController rb;

	public BatyGen bg;
	public pissingBehave pb;

	public Image a;
	public Image b;

	public GameObject hearts;

	public GameObject charsmenu;


	public GameObject homefilter;
	public GameObject deepfilter;

	public GameObject homemenu;
	public GameObject settingsmenu;
	public GameObject achievmenu;
	public GameObject shopmenu;
	public GameObject languagemenu;

	public GameObject speeddb;

	/// <summary>
	/// Boost menu whose isspeedd flag decides whether speeddb is shown.
	/// </summary>
	private boostMenu bm;
	public Animator cameraanim;

	void Start()
	{
		isplay = false;
		bm = GameObject.FindGameObjectWithTag ("shopdata").GetComponent<boostMenu>();
		missiononstart.SetActive (false);
		dt = GameObject.FindGameObjectWithTag ("Datas").GetComponent<NewBehaviourScript1> ();
		if (PlayerPrefs.GetInt ("restart") == 1) 
		{
			isrestarted = true;
		}
		else if (PlayerPrefs.GetInt ("restart") == 0)
		{
			isrestarted = false;
		}
		timer = 1.5f;
		pause.SetActive (false);
		ships.SetActive (false);
		islands.SetActive (false);
		birds.SetActive (false);
		clouds.SetActive (false);
		cameraanim.SetBool ("zoom", true);
		mvng.enabled = false;
		if (dt.ismusic == 1) 
		{
			menuau.enabled = true;
		} 
		else 
		{
			menuau.enabled = false;
		}
		gameau.enabled = false;
		hearts.SetActive (false);
		rb.enabled = false;
		bg.enabled = false;
		pb.enabled = false;

		homefilter.SetActive (true);
		deepfilter.SetActive (false);
		// The camera animator stays off in the menu; Play turns it on with zoom false.
		cameraanim.enabled = false;

		a.raycastTarget = false;
		b.raycastTarget = false;

		speeddb.SetActive (false);
	}

	float timer;


	// Update is called once per frame
	void Update () 
	{
		// Only one music source should play at a time. When music is enabled and neither source is
		// on, menu music is turned back on, or game music during a run; both are silenced when
		// ismusic becomes 0.
		if (dt.ismusic == 1 && menuau.enabled == false && gameau.enabled == false && !isplay) 
		{
			menuau.enabled = true;
		} 
		else if (dt.ismusic == 0 && menuau.enabled == true)
		{
			menuau.enabled = false;
		}

		if (dt.ismusic == 1 && gameau.enabled == false && menuau.enabled == false) 
		{
			gameau.enabled = true;
			menuau.enabled = false;
		}				 
		else if (dt.ismusic == 0 && gameau.enabled == true && menuau.enabled == false)
		{
			gameau.enabled = false;
		}


		// The speed boost button shows only during an unpaused run with no menu filter up and the
		// boost owned. It hides when time is paused, on the home filter, or once the boost has
		// been spent.
		if (bm.isspeedd == 1 && deepfilter.activeSelf != true && Time.timeScale != 0 && homefilter.activeSelf != true) 
		{
			speeddb.SetActive (true);
		} 
		else if (speeddb.activeSelf == true && (Time.timeScale == 0 || homefilter.activeSelf == true )) 
		{
			speeddb.SetActive (false);
		} 
		else if (speeddb.activeSelf == true && bm.isspeedd == 0) 
		{
			speeddb.SetActive (false);
		}


		if (missiononstart != null) 
		{
			if (Time.timeScale == 0 && missiononstart.activeSelf == true) 
			{
				missiononstart.SetActive (false);
			}
		}

		// Restart path: time is resumed and Play is pressed virtually each frame until the Play
		// branch, which needs lounchiter other than 2, clears isrestarted.
		if (isrestarted == true) 
		{
			Time.timeScale = 1;
			PlayerPrefs.SetInt ("restart", 0);
			CrossPlatformInputManager.SetButtonDown ("Play");
		}

		if (rb.enabled == true) 
		{
			// Distance grows by speed times frame time, so at speed 3 a 0.02 s frame adds 0.06
			// metres; with timeScale 0, deltaTime is 0 and nothing is added.
			dt.meters += Time.deltaTime * dt.speed;
			// Metres run in the air count as jump metres.
			if (!rb.Grounded) 
			{
				dt.jumpmeters += Time.deltaTime * dt.speed;
			}
		}

		// While a menu filter is up, the player's sprite and audio are switched off; otherwise
		// they are switched back on.
		if (homefilter.activeSelf == true || deepfilter.activeSelf == true && GameObject.FindGameObjectWithTag ("Player").activeSelf == true) 
		{
			GameObject.FindGameObjectWithTag ("Player").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.FindGameObjectWithTag ("Player").GetComponent<AudioSource> ().enabled = false;
		} 
		else 
		{
			GameObject.FindGameObjectWithTag ("Player").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.FindGameObjectWithTag ("Player").GetComponent<AudioSource> ().enabled = true;
		}

		// Once the camera reaches z -20 during a run, its animator is switched off.
		if (cameraanim.gameObject.transform.position.z == -20 && mvng.enabled == true) 
		{
			cameraanim.enabled = false;
		}


		// Each panel button below hides home and shows its panel under deepfilter; the matching
		// Back button restores home under homefilter.
		if (CrossPlatformInputManager.GetButtonDown ("Settings")) 
		{
			homemenu.SetActive (false);
			settingsmenu.SetActive (true);

			homefilter.SetActive (false);
			deepfilter.SetActive (true);
		}
			
		if (CrossPlatformInputManager.GetButtonDown ("SettingsBack")) 
		{
			homemenu.SetActive (true);
			settingsmenu.SetActive (false);

			homefilter.SetActive (true);
			deepfilter.SetActive (false);
		}

		if (CrossPlatformInputManager.GetButtonDown ("Shop")) 
		{
			homemenu.SetActive (false);
			shopmenu.SetActive (true);

			homefilter.SetActive (false);
			deepfilter.SetActive (true);
		}

		if (CrossPlatformInputManager.GetButtonDown ("ShopBack")) 
		{
			homemenu.SetActive (true);
			shopmenu.SetActive (false);

			homefilter.SetActive (true);
			deepfilter.SetActive (false);
		}

		if (CrossPlatformInputManager.GetButtonDown ("Achiev")) 
		{
			homemenu.SetActive (false);
			achievmenu.SetActive (true);

			homefilter.SetActive (false);
			deepfilter.SetActive (true);
		}

		if (CrossPlatformInputManager.GetButtonDown ("AchievBack")) 
		{
			homemenu.SetActive (true);
			achievmenu.SetActive (false);

			homefilter.SetActive (true);
			deepfilter.SetActive (false);
		}


		// Play is refused while lounchiter is 2. It enables the controller, generator, roadside
		// logic, hearts and movement, swaps menu music for game music, and releases the virtual
		// button so the press does not repeat.
		if (CrossPlatformInputManager.GetButtonDown ("Play") && dt.lounchiter != 2) 
		{
			missiononstart.SetActive (true);
			isrestarted = false;
			PlayerPrefs.SetInt ("restart", 0);
			pause.SetActive (true);

			decor1.SetActive (false);
			decor2.SetActive (false);

			homemenu.SetActive (false);
			a.raycastTarget = true;
			b.raycastTarget = true;

			homefilter.SetActive (false);
			deepfilter.SetActive (false);

			cameraanim.enabled = true;

			rb.enabled = true;
			bg.enabled = true;
			pb.enabled = true;
			hearts.SetActive (true);
			menuau.enabled = false;
			gameau.enabled = true;
			cameraanim.SetBool ("zoom", false);
			mvng.enabled = true;
			isplay = true;
			ships.SetActive (true);
			islands.SetActive (true);
			birds.SetActive (true);
			clouds.SetActive (true);

			CrossPlatformInputManager.SetButtonUp("Play");
		}


		if (CrossPlatformInputManager.GetButtonDown ("Lang"))
		{
			deepfilter.SetActive (true);
			homefilter.SetActive (false);
			languagemenu.SetActive (true);
			settingsmenu.SetActive (false);
		}

		if (CrossPlatformInputManager.GetButtonDown ("LangBack")) 
		{
			deepfilter.SetActive (false);
			homefilter.SetActive (true);
			languagemenu.SetActive (false);
			settingsmenu.SetActive (true);
		}

		if (CrossPlatformInputManager.GetButtonDown ("Char"))
		{
			deepfilter.SetActive (true);
			homemenu.SetActive (false);
			homefilter.SetActive (false);
			charsmenu.SetActive (true);
		}

		if (CrossPlatformInputManager.GetButtonDown ("AboutButton")) 
		{
			aboutmenu.SetActive (true);
			settingsmenu.SetActive (false);
		}

		if (CrossPlatformInputManager.GetButtonDown ("AboutBack")) 
		{
			aboutmenu.SetActive (false);
			settingsmenu.SetActive (true);
		}

		if (CrossPlatformInputManager.GetButtonDown ("CharsBack"))
		{
			deepfilter.SetActive (false);
			homefilter.SetActive (true);
			homemenu.SetActive (true);
			charsmenu.SetActive (false);
			languagemenu.SetActive (false);
			settingsmenu.SetActive (false);
		}

		if (CrossPlatformInputManager.GetButtonDown ("ForceReset")) 
		{
			SceneManager.LoadScene (0);
		}

		if (CrossPlatformInputManager.GetButtonDown ("Pause")) 
		{
			// Pausing freezes time with timeScale 0, which also stops the metre count because
			// deltaTime becomes 0.
			Time.timeScale = 0;
			pixelanim.enabled = false;
			homefilter.SetActive (true);
			pausecomps.SetActive (true);
			pixelanim.enabled = false;
			coinim.sprite = newcoinin;
		}

		if (CrossPlatformInputManager.GetButtonDown ("MenuHome")) 
		{
			// Reloading the menu also restores timeScale 1, which a pause may have left at 0.
			SceneManager.LoadScene (0);
			Time.timeScale = 1;
		}

		if (CrossPlatformInputManager.GetButtonDown ("MenuHome3")) 
		{
			SceneManager.LoadScene (0);
			// Sets lounchiter to 10 on the shared data object, a value above 3 that lets
			// ToTutorial work.
			dt.lounchiter = 10;
		}

		if (CrossPlatformInputManager.GetButtonDown ("PauseBack")) 
		{
			// Resume undoes Pause: the filter and pause components hide, time returns to 1 and the
			// pixel animator runs again.
			homefilter.SetActive (false);
			pausecomps.SetActive (false);
			Time.timeScale = 1;
			pause.SetActive (true);
			pixelanim.enabled = true;
		}

		if (CrossPlatformInputManager.GetButtonDown ("SpeedDump"))
		{
			// Resets run speed to 3 and music pitch to 1, and clears isspeedd in memory so speeddb
			// hides; the saved sd key is not changed here.
			dt.speed = 3;
			dt.temp_speed = 3;
			bm.isspeedd = 0;
			GameObject.Find ("maintheme0").GetComponent<AudioSource> ().pitch = 1;
		}


		// While lounchiter is 1, the language panel is forced open without its back button, every
		// frame.
		if (dt.lounchiter == 1) 
		{
			homemenu.SetActive (false);
			languagemenu.SetActive (true);
			langbackbutton.SetActive (false);
		}

		// Only when lounchiter exceeds 3 does ToTutorial set it to 2 and queue a virtual Play
		// press.
		if (CrossPlatformInputManager.GetButtonDown ("ToTutorial") && dt.lounchiter >3) 
		{
			dt.lounchiter = 2;
			CrossPlatformInputManager.SetButtonDown ("Play");
		}
	}
}
