/*
 * Styles one character button from the shared charMenu state. It shows sprite f with its label
 * while nothing is armed and the character is unowned. It shows sprite s once this button's
 * workwith matches the armed purchase, or once the PlayerPrefs key named by tochoose reads 1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

public class charbutton : MonoBehaviour
{
    public Sprite f;
    public Sprite s;
    Image img;
    public Text txt;
    charMenu cr;
    public string workwith;
    public string tochoose;
    public int tochoose1;
    // Start is called before the first frame update

    void Start()
    {
        cr = GameObject.FindGameObjectWithTag("chardata").GetComponent<charMenu>();
        img = GetComponent<Image>();
        // Read only once, at Start, so later PlayerPrefs changes are not seen until Start runs
        // again.
        tochoose1 = PlayerPrefs.GetInt(tochoose);
    }

    // Update is called once per frame
    void Update()
    {
        if (cr.a == 0 && cr.workwith == string.Empty && tochoose1 != 1)
        {
            img.sprite = f;
            txt.gameObject.SetActive(true);
        }
        else if (cr.a == 1 && cr.workwith == workwith && txt.gameObject.activeSelf == true)
        {
            img.sprite = s;
            txt.gameObject.SetActive(false);
        }
        if (tochoose1 == 1)
        {
            img.sprite = s;
        }
        // charreset disarms any pending purchase on the shared charMenu.
        if (CrossPlatformInputManager.GetButtonDown("charreset"))
        {
            cr.a = 0;
            cr.workwith = string.Empty;
        }
    }
}
