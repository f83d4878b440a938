/*
 * On start, and only when boostMenu.issharkrep is 0, spawns a shark as a child of this object and
 * shows the attention marker. Otherwise the marker stays hidden.
 */
using UnityEngine;

public class SharkGenerator : MonoBehaviour
{
    public GameObject shark;
    public GameObject attention;
    private boostMenu bm;
    // Use this for initialization
    void Start()
    {
        bm = GameObject.FindGameObjectWithTag("shopdata").GetComponent<boostMenu>();
        attention.SetActive(false);
        if(bm.issharkrep == 0)
        {
            // The integer range gives 0 to 8, so values 0 to 3 spawn a shark: a 4 in 9 chance.
            if (Random.Range(0, 9) < 4)
            {
                GameObject tmp = Instantiate(shark, transform.position, transform.rotation);
                tmp.transform.parent = gameObject.transform;
                attention.SetActive(true);
            }
        }
        else if(bm.issharkrep == 1)
        {
            Debug.Log("NoSharks");
        }
      
    }

    // Update is called once per frame
    void Update()
    {

    }
}
