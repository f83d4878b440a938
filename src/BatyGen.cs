using UnityEngine;

/// <summary>
/// Sends the fathers: while enabled, it spawns one at its point every interval seconds, one at a time,
/// and starts that father's duel.
/// </summary>
public class BatyGen : MonoBehaviour
{
    public GameObject father;
    public Transform point;
    public float interval = 20;
    float timer;
    GameObject current;
    NewBehaviourScript1 dt;

    void Start()
    {
        dt = GameObject.FindGameObjectWithTag("Datas").GetComponent<NewBehaviourScript1>();
        timer = interval;
    }

    void Update()
    {
        // The next father waits until the last one is gone.
        if (current != null)
        {
            return;
        }
        timer -= Time.deltaTime;
        if (timer <= 0)
        {
            timer = interval;
            current = Instantiate(father, point.position, point.rotation);
            // The run speed is kept, as pissingBehave does, so the duel's end can put it back.
            if (dt.speed > dt.temp_speed)
            {
                dt.temp_speed = dt.speed;
            }
            // What every end of the duel clears: the slider shows and the world stops.
            dt.lasthit = true;
            dt.anim.SetBool("Stopped", true);
            GameObject.FindGameObjectWithTag("Player").GetComponent<Animator>().SetBool("IsIdle", true);
        }
    }
}
