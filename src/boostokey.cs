/*
 * Each frame, fades six boost icons to half opacity while the matching boostMenu counter is zero
 * and the icon's GameObject is active, and shows them fully opaque otherwise. The boostMenu is
 * looked up once in Start on the object tagged shopdata, and Update reads it every frame after
 * that.
 */
using UnityEngine;
using UnityEngine.UI;

public class boostokey : MonoBehaviour
{
    public Image dcoin;
    public Image tcoins;
    public Image shrep;
    public Image ispiss;
    public Image speedd;
    public Image godmode;

    /// <summary>
    /// The tint for the faded state. White keeps the sprite's own colours, and alpha 0.5 halves its
    /// opacity.
    /// </summary>
    private Color transpar;
    private boostMenu bm;

    // Start is called before the first frame update
    void Start()
    {
        bm = GameObject.FindGameObjectWithTag("shopdata").GetComponent<boostMenu>();
        transpar = new Color(1, 1, 1, 0.5f);
    }

    // Update is called once per frame
    void Update()
    {
        // Example: with isdcoins at 0 and the icon active, alpha becomes 0.5. Any other value, or
        // an inactive icon, resets alpha to 1. The same rule repeats for each icon below.
        if (bm.isdcoins == 0 && dcoin.gameObject.activeSelf == true) 
        {
            dcoin.color = transpar;
        }
        else 
        {
            dcoin.color = new Color(1, 1, 1, 1);
        }
        if (bm.istricoins == 0 && tcoins.gameObject.activeSelf == true)
        {
            tcoins.color = transpar;
        }
        else
        {
            tcoins.color = new Color(1, 1, 1, 1);
        }
        if (bm.issharkrep == 0 && shrep.gameObject.activeSelf == true)
        {
            shrep.color = transpar;
        }
        else
        {
            shrep.color = new Color(1, 1, 1, 1);
        }
        if (bm.ispissworld == 0 && ispiss.gameObject.activeSelf == true)
        {
            ispiss.color = transpar;
        }
        else
        {
            ispiss.color = new Color(1, 1, 1, 1);
        }
        if (bm.isspeedd == 0 && speedd.gameObject.activeSelf == true)
        {
            speedd.color = transpar;
        }
        else
        {
            speedd.color = new Color(1, 1, 1, 1);
        }
        if (bm.isgodmode == 0 && godmode.gameObject.activeSelf == true)
        {
            godmode.color = transpar;
        }
        else
        {
            godmode.color = new Color(1, 1, 1, 1);
        }
    }
}
