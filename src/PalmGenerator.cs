using UnityEngine;

public class PalmGenerator : MonoBehaviour
{
    public GameObject palm;
    // Use this for initialization
    void Start()
    {
        // Three independent rolls each have a 1 in 10 chance, so a palm appears about 27% of the
        // time (1 - 0.9³ ≈ 0.271).
        if (Random.Range(0, 10) == 1 || Random.Range(0, 10) == 8 || Random.Range(0, 10) == 7)
        {
            GameObject tmp = Instantiate(palm, transform.position, transform.rotation);
            // The palm is parented to this object, so it is destroyed along with the segment.
            tmp.transform.parent = gameObject.transform;
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
