/*
 * On start this may spawn one piss object as a child of this object and show the attention marker.
 * The chance depends on the ispissworld mode of the boostMenu on the object tagged shopdata.
 */
using UnityEngine;

public class pissGenerator : MonoBehaviour
{
    public GameObject piss;
    public GameObject attention;
    private boostMenu bm;
    // Start is called before the first frame update
    void Start()
    {
        bm = GameObject.FindGameObjectWithTag("shopdata").GetComponent<boostMenu>();
        attention.SetActive(false);
        if (bm.ispissworld == 0)
        {
            Debug.Log("regularpiss");
            // Random.Range with int arguments excludes the upper bound, so it returns 0 to 8.
            // Values below 4 give a 4 in 9 chance here, and below 8 in the next branch gives 8 in
            // 9. Any other ispissworld value spawns nothing and leaves the marker hidden.
            if (Random.Range(0, 9) < 4)
            {
                GameObject oldman = Instantiate(piss, gameObject.transform.position, gameObject.transform.rotation);
                oldman.transform.parent = gameObject.transform;
                attention.SetActive(true);
            }
        }
        else if (bm.ispissworld == 1)
        {
            if (Random.Range(0, 9) < 8)
            {
                GameObject oldman = Instantiate(piss, gameObject.transform.position, gameObject.transform.rotation);
                oldman.transform.parent = gameObject.transform;
                attention.SetActive(true);
            }

        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
