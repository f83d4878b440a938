/*
 * Drives one spawned child under a childAppear object. Start records the object's tag in dt.race
 * and saves the source's starting volume. Each frame, Update mirrors the sound setting onto the
 * AudioSource. On React, while the player is inside the parent's trigger, it sets the nameanim
 * bool, spawns s1 or s2 at point, and plays the matching cry.
 */
using UnityEngine;
using UnityStandardAssets.Characters.ThirdPerson;
using UnityStandardAssets.CrossPlatformInput;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using System;
using System.Collections.Generic;

public class childBeh : MonoBehaviour {
    AudioSource sourceplease;
    float volume;
    public AudioClip cry0;
    public AudioClip cry1;
    public Transform point;
    public GameObject s1;
    public GameObject s2;
    NewBehaviourScript1 dt;
    public string nameanim;
    Animator an;
    childAppear castle;
    static Dictionary<string, int> lq;
    // Use this for initialization
    void Start () {
        // This requires the parent to carry childAppear, which holds because childAppear parents
        // the clone to itself.
        castle = transform.parent.gameObject.GetComponent<childAppear>();
        an = GetComponent<Animator>();
        dt = GameObject.FindGameObjectWithTag("Datas").GetComponent<NewBehaviourScript1>();
        // Tags other than these three leave dt.race unchanged.
        switch (gameObject.tag)
        {
            case "white":
                dt.race = "white";
                break;

            case "black":
                dt.race = "black";
                break;

            case "yellow":
                dt.race = "yellow";
                break;
        }
        sourceplease = GetComponent<AudioSource>();
        // Saved once so that the volume can be restored when sound effects are turned back on.
        volume = sourceplease.volume;
    }
	
	// Update is called once per frame
	void Update () {
        // With sound effects off, the source is muted and disabled; once issfx is nonzero again it is
        // switched back on at the volume it started with.
        if (dt.issfx == 0 && sourceplease.volume != 0)
        {
            sourceplease.volume = 0;
            sourceplease.enabled = false;
        }
        else if (dt.issfx != 0)
        {
            sourceplease.enabled = true;
            sourceplease.volume = volume;
        }
        // Once the bool is true it is never cleared here, so each child reacts only once.
        if (CrossPlatformInputManager.GetButtonDown("React") && !an.GetBool(nameanim) && castle.PlayehIn)
        {
            if (dt.issfx == 1)
            {
                sourceplease.Stop();
                sourceplease.loop = false;
            }
            an.SetBool(nameanim, true);
            // The range gives 0 or 1, and the same value picks both the spawned object and the
            // cry.
            int rnd = UnityEngine.Random.Range(0, 2);
            if (rnd == 0)
            {
                Instantiate(s1, point.transform.position, point.transform.rotation);
            }
            else if (rnd == 1)
            {
                Instantiate(s2, point.transform.position, point.transform.rotation);
            }
            if(rnd == 0 && dt.issfx == 1)
            {
                sourceplease.PlayOneShot(cry0);
            }
            else if (rnd == 1 && dt.issfx == 1)
            {
                sourceplease.PlayOneShot(cry1);
            }
            // Clearing the parent's flag stops further handling of this press until a stay event
            // sets it again.
            castle.PlayehIn = false;
        }
    }
}
