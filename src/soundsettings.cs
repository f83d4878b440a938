/*
 * Shows and toggles the sound-effect and music settings held in the Datas component. The posit
 * sprite means on and negat means off, and each change is saved to PlayerPrefs under sfx or music.
 */
using UnityEngine;
using UnityEngine.UI;

using UnityStandardAssets.CrossPlatformInput;
public class soundsettings : MonoBehaviour
{
    public Sprite posit;
    public Sprite negat;
    public Image soundb;
    public Image musicb;
    private NewBehaviourScript1 dt;
    // Start is called before the first frame update
    void Start()
    {
        dt = GameObject.FindGameObjectWithTag("Datas").GetComponent<NewBehaviourScript1>();
        // Any value other than 0 counts as on when the starting sprite is chosen.
        if (dt.issfx == 0)
        {
            soundb.sprite = negat;
        }
        else
        {
            soundb.sprite = posit;
        }
        if(dt.ismusic == 0)
        {
            musicb.sprite = negat;
        }
        else
        {
            musicb.sprite = posit;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // The else-if matters: the first branch sets issfx to 0, so a separate if would see the
        // same press with issfx 0 and switch it straight back on in that frame. A value other than
        // 0 or 1 matches neither branch and cannot be toggled. Music follows the same pattern.
        if(CrossPlatformInputManager.GetButtonDown("soundactive") && dt.issfx == 1)
        {
            dt.issfx = 0;
            soundb.sprite = negat;
            PlayerPrefs.SetInt("sfx", 0);
        }
        else if(CrossPlatformInputManager.GetButtonDown("soundactive") && dt.issfx == 0)
        {
            dt.issfx = 1;
            soundb.sprite = posit;
            PlayerPrefs.SetInt("sfx", 1);
        }
        if(CrossPlatformInputManager.GetButtonDown("musicactive") && dt.ismusic==1)
        {
            dt.ismusic = 0;
            musicb.sprite = negat;
            PlayerPrefs.SetInt("music", 0);
        }
        else if(CrossPlatformInputManager.GetButtonDown("musicactive") && dt.ismusic==0)
        {
            dt.ismusic = 1;
            musicb.sprite = posit;
            PlayerPrefs.SetInt("music", 1);
        }

    }
}
