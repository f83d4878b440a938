/*
 * Tracks the player inside this trigger. React while inside, with the nameanim bool not yet set,
 * spawns one of s1, s2 or s3, sets the bool, counts asshit, and disables the collider. Leaving
 * before that counts assmiss.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class girlBeh : MonoBehaviour {
    BoxCollider boxcol;
    public Transform point;
    public GameObject s1;
    public GameObject s2;
    public GameObject s3;
    public string nameanim;
    Animator an;
    bool PlayeIn;
    NewBehaviourScript1 dt;
    // Use this for initialization
    void Start () {
        an = GetComponent<Animator>();
        boxcol = GetComponent<BoxCollider>();
        dt = GameObject.FindGameObjectWithTag("Datas").GetComponent<NewBehaviourScript1>();
        // Overwrites any value assigned in the Inspector, so the bool checked is always "Ass".
        nameanim = "Ass";
    }
	
	// Update is called once per frame
	void Update () {
	
        if (CrossPlatformInputManager.GetButtonDown("React") && !an.GetBool(nameanim) && PlayeIn)
        {
            // The range gives 0 to 2, so each of the three objects has a 1 in 3 chance.
            int rnd = UnityEngine.Random.Range(0, 3);
            switch (rnd)
            {
                case 0:
                    Instantiate(s1, point.transform.position, point.transform.rotation);
                    break;

                case 1:
                    Instantiate(s2, point.transform.position, point.transform.rotation);
                    break;

                case 2:
                    Instantiate(s3, point.transform.position, point.transform.rotation);
                    break;
            }
            an.SetBool(nameanim, true);
            dt.asshit++;
            // Disabling the collider, with the bool now true, means this reaction happens once.
            boxcol.enabled = false;
            PlayeIn = false;
        }
    }
    void OnTriggerStay(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            PlayeIn = true;
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            // Passed without a slap.
            if (!an.GetBool(nameanim))
            {
                dt.assmiss++;
            }
            PlayeIn = false;
        }
    }
}
