/*
 * Plays a repeating sequence of voice clips on a timer, but only while the animator's death flag
 * is off and sound effects are on in the Datas component.
 */
using UnityEngine;

public class playeraudio : MonoBehaviour
{
    public AudioClip xclip0;
    public AudioClip xclip1;
    public AudioClip xclip2;
    AudioSource audioplay;
    private NewBehaviourScript1 dt;
    private Animator anim;
    private float timer;
    private byte counter;
    // Start is called before the first frame update
    void Start()
    {
        dt = GameObject.FindGameObjectWithTag("Datas").GetComponent<NewBehaviourScript1>();
        audioplay = GetComponent<AudioSource>();
        anim = GetComponent<Animator>();
        timer = 0;
        counter = 0;
    }

    // Update is called once per frame
    void Update()
    {
        // The timer runs every frame, even while muted or dead, so the thresholds are seconds
        // since the last cycle reset. counter records how many clips of the cycle have played.
        timer = timer + Time.deltaTime;
        if (!anim.GetBool("death") && dt.issfx==1)
        {
            // The cycle is clip1 after 10 s, clip1 again after 35 s, clip0 after 50 s, and clip2
            // after 85 s, and then timer and counter return to 0. If the timer has already passed
            // several thresholds, one clip plays per frame in order.
            if (timer > 10 && counter == 0)
            {
                audioplay.PlayOneShot(xclip1);
                counter++;
            }
            else if (timer > 35f && counter == 1)
            {
                audioplay.PlayOneShot(xclip1);
                counter++;
            }
            else if (timer > 50f && counter == 2)
            {
                audioplay.PlayOneShot(xclip0);
                counter++;
            }
            else if (timer > 85f && counter == 3)
            {
                audioplay.PlayOneShot(xclip2);
                timer = 0;
                counter = 0;
            }
        }

    }
}
