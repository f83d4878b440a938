/*
 * Settles an encounter when the player enters this trigger, using dt.willwin as set by
 * batyacounter. A win pays coins scaled by the boostMenu flags and plays Die. A loss plays Punch
 * and the player's death animation. In both cases the button names are reset and a 4 second
 * countdown starts, after which the object is destroyed. A collider tagged "nimb" also plays Die
 * with the jesus punch sound.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class batyBeh : MonoBehaviour {
    AudioSource say;
    ButtonHandler b1;
    ButtonHandler b2;
    batyacounter batya;
    NewBehaviourScript1 dt;
    Animator anim;
    Animator planim;
    bool wasin;
    float timer;
    boostMenu bm;
    // Use this for initialization
    void Start () {
        bm = GameObject.FindGameObjectWithTag("shopdata").GetComponent<boostMenu>();
        say = GetComponent<AudioSource>();
        b1 = GameObject.Find("TapSpace").GetComponent<ButtonHandler>();
        b2 = GameObject.Find("TapSpacePunch").GetComponent<ButtonHandler>();
        planim = GameObject.FindGameObjectWithTag("Player").GetComponent<Animator>();
        batya = GetComponent<batyacounter>();
        wasin = false;
        timer = 4.0f;
        dt = GameObject.FindGameObjectWithTag("Datas").GetComponent<NewBehaviourScript1>();
        anim = GetComponent<Animator>();
    }
	
	// Update is called once per frame
	void Update ()
    {
        // wasin is set on player contact, so the countdown from 4 seconds runs only after an
        // encounter.
        if(wasin)
        {
            timer -= Time.deltaTime;
            if(timer <= 0)
            {
                dt.willwin = false;
                if (!dt.willwin)
                {
                    Destroy(gameObject);
                }
            }
        }
	}
    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("nimb"))
        {
            anim.SetTrigger("Die");
            dt.aah.PlayOneShot(dt.jesusbpunch);
        }
        if (other.CompareTag("Player") && dt.willwin)
        {
            b1.Name = "Jump";
            b2.Name = "React";
            wasin = true;
            // Coins: both boosts give 60, only isdcoins gives 20, only istricoins gives 30, and
            // neither gives 10. Flag values other than 0 or 1 match no branch and pay nothing.
            if(bm.isdcoins == 1 && bm.istricoins == 1)
            {
                dt.coins += 60;
            }
            else if (bm.isdcoins == 1 && bm.istricoins == 0)
            {
                dt.coins += 20;
            }
            else if (bm.istricoins == 1 && bm.isdcoins == 0)
            {
                dt.coins += 30;
            }
            else if (bm.isdcoins == 0 && bm.istricoins == 0)
            {
                dt.coins += 10;
            }
            // For the police and jesus players, batyacounter triggers the punch and counts
            // batyahit, so this branch skips both.
            if (planim.gameObject.name != "police" && planim.gameObject.name != "jesus")
            {
                planim.SetTrigger("PunchBatya");
                dt.batyahit++;
            }
            anim.SetTrigger("Die");
            // Disabling batyacounter stops its Update from moving the slider or changing willwin
            // any further.
            batya.enabled = false;
            dt.speed = dt.temp_speed;
        }
        else if (other.CompareTag("Player") && !dt.willwin)
        {
            b1.Name = "Jump";
            b2.Name = "React";
            wasin = true;
            batya.enabled = false;
            anim.SetTrigger("Punch");
            planim.SetBool("death", true);
            dt.anim.SetBool("Stopped", true);
            if (dt.issfx == 1)
            {
                // The object named "1 (Clone)" plays asianjump instead of punch.
                if (gameObject.name != "1 (Clone)") {
                    dt.aah.PlayOneShot(dt.punch);
                    say.Play();
                } else {
                    dt.aah.PlayOneShot(dt.asianjump);
                    say.Play();
                }
            }
            dt.batyamiss++;
        }
    }

}
