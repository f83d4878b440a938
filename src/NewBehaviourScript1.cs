/*
 * Holds the run's shared state (speed, health, coins, settings, and hit, miss and death counters),
 * which the other behaviours find through the object tagged "Datas" and change directly. Start
 * loads the saved counters from PlayerPrefs, bumps the launch count, and reads the settings and
 * language. SaveResultsGlobal writes the counters back. Each frame, Update refreshes the coin
 * label, raises speed toward temp_speed, sets the controller's jump force from speed, shows
 * tapspace only while grounded, and caps health at 3.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityStandardAssets.Characters.FirstPerson;

public class NewBehaviourScript1 : MonoBehaviour
{
	public byte health = 3;
    public AudioClip buy;
    public AudioClip guybpunch;
    public AudioClip policebpunch;
    public AudioClip jesusbpunch;
    public AudioClip punch;
    public AudioClip asianjump;
    public float jumpmeters;
    public int lounchiter;
    public AudioSource music0;
    public AudioSource music1;
    private AudioSource say;
    public AudioSource childsay;
    public AudioSource childsay1;
    public AudioSource childsay2;
    public AudioSource childsay3;
    public AudioSource childsay4;
    public AudioSource childsay5;
    public AudioSource childsay6;
    private RigidbodyFirstPersonController rbfpc;
    public int ismusic;
    public int issfx;
    public int level;
    public float status;
    public byte langbyte;
    //  0 eng
    //    1 rus
    //    2 esp
    //    3 frs
    //    4 chs
	public Text coinquant;
	public	GameObject		tapspace;
	public	AudioSource piss;
	public	AudioSource slap;
	public	AudioSource aah;
	public AudioSource klaz;
	public Animator     anim;
    public string race;
    public int counter;
	
	
	/// <summary>
	/// Target speed. Update copies it into speed when it is nonzero, higher than speed, and anim is
	/// disabled. batyBeh also copies it back after a won encounter.
	/// </summary>
	public float	temp_speed;
	public float	speed;
	
	public	int		castleshit;
	public	int		asshit;
	public int assmiss;
	public int bedemiss;
	public int batyamiss;
	public int castlemiss;
	public int sharkmiss;
	public int sharkhit;
	public int batyahit;
	public int pissing;
	/// <summary>
	/// ameters is the lifetime total read from the "meters" key, and meters is the distance that
	/// SaveResultsGlobal folds into it.
	/// </summary>
	public float meters;
	public float ameters;
	/// <summary>
	/// The part of meters already added to ameters. It is never loaded, so it starts at 0 for each
	/// instance.
	/// </summary>
	float savedmeters;
	public float watermeters;
	public int voskres;

	public int chairdeath;
	public int batyadeath;
	public int waterdeath;
	public int coins;
	public int bedsjump;
	public int jumps;
	public float record;
	/// <summary>
	/// batyacounter sets it during an encounter, and batyBeh reads it on contact to choose between
	/// the reward and the punch.
	/// </summary>
	public bool willwin;
	public bool lasthit;

	void Start ()
	{
        // Loading comes first so that lounchiter is read from PlayerPrefs before it is incremented
        // and saved. For example, a stored 0 becomes 1, which marks the first launch and turns sfx
        // and music on.
        LoadResultsGlobal();
        aah = GameObject.Find("ahN").GetComponent<AudioSource>();
        Debug.Log(lounchiter + "lounchiter");
        lounchiter++;
        PlayerPrefs.SetInt("lounchiter", lounchiter); if (lounchiter == 1)
        {
            PlayerPrefs.SetInt("sfx", 1);
            PlayerPrefs.SetInt("music", 1);
        }
        Debug.Log(lounchiter + "lounchiter1");
        issfx = PlayerPrefs.GetInt("sfx");
        ismusic = PlayerPrefs.GetInt("music");
        level = PlayerPrefs.GetInt("level");
        // PlayerPrefs returns 0 for a missing key, so a level that was never saved starts at 1.
        if (level == 0)
        {
            PlayerPrefs.SetInt("level", 1);
            level = 1;
        }
        status = PlayerPrefs.GetFloat("status");
        // The first of these keys found equal to 1, in this order, wins. If none is set, langbyte
        // keeps its current value.
        if (PlayerPrefs.GetInt("eng") == 1)
        {
            langbyte = 0;
        }
        else if (PlayerPrefs.GetInt("rus") == 1)
        {
            langbyte = 1;
        }
        else if (PlayerPrefs.GetInt("esp") == 1)
        {
            langbyte = 2;
        }
        else if (PlayerPrefs.GetInt("frs") == 1)
        {
            langbyte = 3;
        }
        else if (PlayerPrefs.GetInt("chs") == 1)
        {
            langbyte = 4;
        }
        Debug.Log(langbyte);
        health = 3;
		rbfpc = GameObject.Find("plr").GetComponent<RigidbodyFirstPersonController>();
        coins = PlayerPrefs.GetInt("coins");
    }



	void  Update ()
	{
        // Finds the "ahN" source again if the reference has become null, for example after that
        // object was destroyed.
        if (aah == null)
        {
            aah = GameObject.Find("ahN").GetComponent<AudioSource>();
        }
        if (temp_speed != 0 && temp_speed > speed && !anim.enabled)
        {
            speed = temp_speed;
        }
coinquant.text = coins.ToString ();
		// Jumping is disabled below speed 2.9, and at 2.9 or more the force is 60.
		if(speed < 2.9f)
		{
			rbfpc.movementSettings.JumpForce = 0f;
		}
		else
		{
			rbfpc.movementSettings.JumpForce = 60f;
		}
		if(!rbfpc.Grounded)
		{
			tapspace.SetActive (false);
		}
		else
		{
			tapspace.SetActive (true);
		}
		if(health > 3)
		{
			health = 3;
		}
	}

	
public bool LoadResultsGlobal()
	{
		record = PlayerPrefs.GetFloat("record");
		lounchiter = PlayerPrefs.GetInt("lounchiter");
		// The field castleshit is stored under the key "castlehit", and SaveResultsGlobal uses the
		// same key.
		castleshit = PlayerPrefs.GetInt ("castlehit");
		asshit = PlayerPrefs.GetInt ("asshit");
		sharkhit = PlayerPrefs.GetInt ("sharkhit");
		batyahit = PlayerPrefs.GetInt ("batyahit");
		pissing = PlayerPrefs.GetInt ("pissing");
		ameters = PlayerPrefs.GetFloat ("meters");
		watermeters = PlayerPrefs.GetFloat ("watermeters");
		chairdeath = PlayerPrefs.GetInt ("chairdeath");
		batyadeath = PlayerPrefs.GetInt ("batyadeath");
		waterdeath = PlayerPrefs.GetInt ("waterdeath");
		coins = PlayerPrefs.GetInt ("coins");
		bedsjump = PlayerPrefs.GetInt ("bedsjump");
		jumps = PlayerPrefs.GetInt ("jumps");
		return true;
	}

	
    
    /// <summary>
    /// Saves the progress; each call adds to the total only the meters run since this run's
    /// previous call.
    /// </summary>
    public bool SaveResultsGlobal()
	{
        PlayerPrefs.SetFloat ("record", record);
			// For example, meters 100 with savedmeters 0 adds 100, and a later call with meters
			// 150 adds only 50.
			ameters += meters - savedmeters;
			savedmeters = meters;
		Debug.Log (ameters);
		Debug.Log ("msaved");
		PlayerPrefs.SetInt("lounchiter", lounchiter);
		PlayerPrefs.SetInt("castlehit", castleshit);
		PlayerPrefs.SetInt("asshit", asshit);
		PlayerPrefs.SetInt("sharkhit", sharkhit);
		PlayerPrefs.SetInt("batyahit",  batyahit);
		PlayerPrefs.SetInt("pissing", pissing);
		PlayerPrefs.SetFloat("meters", ameters);
        PlayerPrefs.SetFloat("watermeters", watermeters);
        PlayerPrefs.SetInt("chairdeath", chairdeath);
		PlayerPrefs.SetInt("batyadeath", batyadeath);
		PlayerPrefs.SetInt("waterdeath", waterdeath);
		PlayerPrefs.SetInt("coins", coins);
		PlayerPrefs.SetInt("bedsjump", bedsjump);
		return true;
	}

}
