/*
 * Switches a shop button between sprite f with its label (state 0) and sprite s without it (state
 * 1). The button's own cross-platform input toggles it, and resetbutt clears both it and the
 * shopmenu selection.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

public class buttonview : MonoBehaviour
{
    public shopmenu comps;
    public Sprite f;
    public Sprite s;
    public Image img;
    public Text txt;

    private byte a;
    void Start()
    {
        a = 0;
    }

    // Update is called once per frame
    void Update()
    {
        if (a == 0)
        {
            img.sprite = f;
            txt.gameObject.SetActive(true);
        }
        else if (a == 1)
        {
            img.sprite = s;
            txt.gameObject.SetActive(false);
        }
        if (CrossPlatformInputManager.GetButtonDown(gameObject.GetComponent<UnityStandardAssets.CrossPlatformInput.ButtonHandler>().Name))
        {
            // The button can enter state 1 only while the shopmenu has no item in workwith. State
            // 1 can always return to 0.
            if (a == 0 && comps.workwith == string.Empty)
            {
                a = 1;
            }
            else if (a == 1)
            {
                a = 0;
            }
        }
        if (CrossPlatformInputManager.GetButtonDown("resetbutt")) 
        {
            a = 0;
            comps.a = 0;
            comps.workwith = string.Empty;
        }
    }
}
