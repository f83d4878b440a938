/*
 * Puts one of seven child prefabs at childPoint as a child of this object, and tracks whether the
 * player is inside the trigger. Pressing React while inside enables the Animator, disables the box
 * collider and counts castleshit. Leaving while the Animator is still disabled counts castlemiss.
 * childBeh, on the spawned child, reads PlayehIn from this component through its parent.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class childAppear : MonoBehaviour {
    BoxCollider boxcol;
    public Animator white0;
    public Animator white2;
    public Animator black3;
    public Animator asian4;
    public Animator asian5;
    public Animator black6;
    public Animator white7;
    public Transform childPoint;
    public bool PlayehIn;
    Animator an;
    public int rand;
    NewBehaviourScript1 dt;
    // Use this for initialization
    void Start () {
        boxcol = GetComponent<BoxCollider>();
        an = GetComponent<Animator>();
        dt = GameObject.FindGameObjectWithTag("Datas").GetComponent<NewBehaviourScript1>();
        // The integer range gives 0 to 6, one value for each case, so each prefab has a 1 in 7
        // chance.
        rand = Random.Range(0, 7);
        switch (rand)
        {
            case 0:
                ChildInst(white0, childPoint);
                break;

            case 1:
                ChildInst(white2, childPoint);
                break;

            case 2:
                ChildInst(black3, childPoint);
                break;

            case 3:
                ChildInst(asian4, childPoint);
                break;
            case 4:
                ChildInst(asian5, childPoint);
                break;
            case 5:
                ChildInst(black6, childPoint);
                break;
            case 6:
                ChildInst(white7, childPoint);
                break;
        }

    }
	
	// Update is called once per frame
	void Update () {
	    if(CrossPlatformInputManager.GetButtonDown("React") && PlayehIn)
        {
            boxcol.enabled = false;
            an.enabled = true;
            dt.castleshit++;
        }
	}
    void ChildInst(Animator kid, Transform pos)
    {
        // The clone is parented here so that childBeh can reach this component through
        // transform.parent.
        GameObject cloninChild = Instantiate(kid.gameObject, pos.position, pos.rotation);
        cloninChild.transform.parent = gameObject.transform;
    }
    void OnTriggerStay(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            // Stay events repeat while the player overlaps, so the flag is set again after
            // childBeh clears it.
            PlayehIn = true;
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            // Passed with the castle left standing.
            if (!an.enabled)
            {
                dt.castlemiss++;
            }
            PlayehIn = false;
        }
    }
}
