/*
 * Recycles world segments. When a collider tagged tag0 enters, it is destroyed, a random segment
 * is spawned at genpoint, dt.counter is incremented, and genpoint moves 61.26 along x so the next
 * segment lines up.
 */
using UnityEngine;

public class destroyer1 : MonoBehaviour
{
    public string tag0;
    public GameObject world;
    public GameObject world1;
    public GameObject world2;
    public GameObject watworld;
    public Transform genpoint;
    public NewBehaviourScript1 dt;


    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnTriggerEnter(Collider other)
    {
        // The range gives 1 to 9: 2 picks watworld, 3 picks world1, 4 picks world2, and the other
        // six values pick world. Colliders with other tags draw a number but change nothing.
        int rnd = UnityEngine.Random.Range(1, 10);
        if (other.CompareTag(tag0) && rnd != 2 && rnd != 3 && rnd != 4)
        {
            Destroy(other.gameObject);
            Instantiate(world, genpoint.transform.position, genpoint.transform.rotation);
            dt.counter++;
            // Every branch advances genpoint by the same step, so the segments stay evenly spaced.
            genpoint.transform.position += new Vector3(61.26f, 0, 0);
        }

        else if (other.CompareTag(tag0) && rnd == 2)
        {
            Destroy(other.gameObject);
            Instantiate(watworld, genpoint.transform.position, genpoint.transform.rotation);
            dt.counter++;
            genpoint.transform.position += new Vector3(61.26f, 0, 0);
        }
        else if (other.CompareTag(tag0) && rnd == 3)
        {
            Destroy(other.gameObject);
            Instantiate(world1, genpoint.transform.position, genpoint.transform.rotation);
            dt.counter++;
            genpoint.transform.position += new Vector3(61.26f, 0, 0);
        }
        else if (other.CompareTag(tag0) && rnd == 4)
        {
            Destroy(other.gameObject);
            Instantiate(world2, genpoint.transform.position, genpoint.transform.rotation);
            dt.counter++;
            genpoint.transform.position += new Vector3(61.26f, 0, 0);
        }
    }
}
