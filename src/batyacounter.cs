/*
 * Runs a tap contest on a shared Slider while this encounter is active, and decides dt.willwin.
 * The slider starts from dt.speed, drains over time in proportion to dt.temp_speed, and rises with
 * each React or Jump press. Every outcome releases the player's idle pose and dt.anim's Stopped
 * state and clears dt.lasthit. The police and jesus players take their own branches, which run
 * only while dt.lasthit is true. batyBeh reads the resulting willwin when the player touches this
 * object.
 */
using UnityEngine;
using UnityStandardAssets.Characters.ThirdPerson;
using UnityStandardAssets.CrossPlatformInput;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class batyacounter : MonoBehaviour {
    
    byte counter = 0;
    ButtonHandler b1;
    ButtonHandler b2;
    public Rigidbody nimb;
    BoxCollider fathercollider;
    public float timer = 6;
    float timer1 = 2;
    Animator batyaanim;
    Animator planim;
    Slider slide;
    NewBehaviourScript1 dt;
    // Use this for initialization
    void Start () {
        b1 = GameObject.Find("TapSpace").GetComponent<ButtonHandler>();
        b2 = GameObject.Find("TapSpacePunch").GetComponent<ButtonHandler>();
        slide = GameObject.Find("Slider").GetComponent<Slider>();
        fathercollider = GetComponent<BoxCollider>();
        batyaanim = GetComponent<Animator>();
        planim = GameObject.FindGameObjectWithTag("Player").GetComponent<Animator>();
        dt = GameObject.FindGameObjectWithTag("Datas").GetComponent<NewBehaviourScript1>();
        // Starting value: speed 0 gives 80, speed 4 gives 60, and any speed of 9 or more gives 50.
        if(dt.speed < 9)
        {
            slide.value = 80 - dt.speed * 5;
        }
        else
        {
            slide.value = 50;
        }
        counter = 0;
    }

    // Update is called once per frame
    void Update()
    {

        if (planim.gameObject.name != "police" && planim.gameObject.name != "jesus")
        {
            // Drain per second is temp_speed times 4.4, so temp_speed 5 removes 22 per second.
            slide.value -= Time.deltaTime * dt.temp_speed * 4.4f;

            if (slide.value <= 1)
            {
                dt.anim.SetBool("Stopped", false);
                planim.SetBool("IsIdle", false);
                dt.willwin = false;
                dt.lasthit = false;
            }

            if (timer > 0)
            {
                timer -= Time.deltaTime;
            }
            // When the 6 second timer runs out, a slider at 80 or more wins and anything lower
            // loses and drops to 1. Since timer stays at or below 0, whichever branch applies runs
            // again every later frame.
            if (timer <= 0 && slide.value >= 80)
            {
                dt.willwin = true;
                dt.anim.SetBool("Stopped", false);
                planim.SetBool("IsIdle", false);
                slide.value = slide.maxValue;
                dt.lasthit = false;
            }
            else if (timer <= 0 && slide.value < 80)
            {
                dt.anim.SetBool("Stopped", false);
                b1.Name = "non";
                b2.Name = "non";
                planim.SetBool("IsIdle", false);
                dt.willwin = false;
                slide.value = 1;
                dt.lasthit = false;
            }

            if (CrossPlatformInputManager.GetButtonDown("React") || CrossPlatformInputManager.GetButtonDown("Jump"))
            {
                // The gain per press shrinks with speed: speed 2 adds 3, speed 4.5 adds 0.5, and
                // any speed of 5 or more adds 0.5.
                if (dt.speed < 5)
                {
                    slide.value += 5 - dt.speed;
                }
                else
                {
                    slide.value += .5f;
                }
                // Reaching 99 wins at once, even before the timer ends.
                if (slide.value >= 99)
                {
                    dt.willwin = true;
                    dt.anim.SetBool("Stopped", false);
                    b1.Name = "non";
                    b2.Name = "non";
                    planim.SetBool("IsIdle", false);
                    slide.value = slide.maxValue;
                    dt.lasthit = false;
                }
                else if (slide.value <= 1)
                {
                    dt.willwin = false;
                    planim.SetBool("IsIdle", false);
                    dt.anim.SetBool("Stopped", false);
                    slide.value = 1;
                    dt.lasthit = false;
                }
            }
        }

        else if (planim.gameObject.name == "police" && dt.lasthit == true)
        {
            // Police: the first frame triggers the punch and sets counter to 1, so timer1 already
            // starts falling in that same frame. After 2 seconds the hit is counted, Die plays,
            // and timer1 and counter reset.
            if (counter == 0)
            {
                planim.SetBool("IsIdle", false);
                planim.SetTrigger("PunchBatya");
                b1.Name = "non";
                b2.Name = "non";
                counter++;
            }
            if (counter == 1)
            {
                timer1 -= Time.deltaTime;
                if (timer1 < 0)
                {
                    dt.batyahit++;
                    Debug.Log(dt.batyahit + " batyas");
                    dt.aah.PlayOneShot(dt.policebpunch);
                    batyaanim.SetTrigger("Die");
                    dt.anim.SetBool("Stopped", false);
                    timer1 = 2;
                    dt.willwin = true;
                    dt.lasthit = false;
                    counter = 0;
                }
            }
        }
        else if (planim.gameObject.name == "jesus" && dt.lasthit == true)
        {
            if (timer > 0)
            {
                timer -= Time.deltaTime;
            }
            slide.value -= Time.deltaTime * dt.temp_speed * 4.4f;
            if (CrossPlatformInputManager.GetButtonDown("React") || CrossPlatformInputManager.GetButtonDown("Jump"))
            {
                if (dt.speed < 5)
                {
                    slide.value += 5 - dt.speed;
                }
                else
                {
                    slide.value += .5f;
                }
            }
            if (slide.value <= 1)
            {
                dt.willwin = false;
            }
            // These checks run in order, so later ones override earlier ones. For example, a
            // slider at exactly 80 after the timer is first set to lose and then to win.
            if (slide.value <= 80 && timer <= 0)
            {
                dt.willwin = false;
            }
            if (slide.value >= 80 && timer <= 0)
            {
                dt.willwin = true;
            }
            if (slide.value >= 99)//ultimate
            {
                dt.willwin = true;
            }
            // The win spawns nimb at the player, and batyBeh answers a "nimb" collider with Die.
            // lasthit is cleared here, so unless it is set again, this branch does not run on
            // later frames.
            if (counter == 0 && dt.willwin)
            {
                planim.SetTrigger("PunchBatya");
                b1.Name = "non";
                b2.Name = "non";
                planim.SetBool("IsIdle", false);
                dt.batyahit++;
                Debug.Log(dt.batyahit + " batyas");
                Instantiate(nimb, planim.gameObject.transform.position, transform.rotation);
                dt.willwin = true;
                dt.lasthit = false;
                dt.anim.SetBool("Stopped", false);
            }
            // && binds tighter than ||, so this reads as (timer expired and not winning) or slider
            // at 1 or below.
            if (timer <= 0 && !dt.willwin || slide.value <= 1)
            {
                planim.SetBool("IsIdle", false);
                dt.anim.SetBool("Stopped", false);
                dt.willwin = false;
                dt.lasthit = false;
            }
        }
    }
}
