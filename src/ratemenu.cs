/*
 * Handles the three answers of the rate prompt owned by the playservcontrol on the object tagged
 * menudata. It acts only while that prompt is visible.
 */
using UnityEngine;

using UnityStandardAssets.CrossPlatformInput;
using UnityEngine.SceneManagement;

public class ratemenu : MonoBehaviour
{
    private playservcontrol play;
    // Start is called before the first frame update
    void Start()
    {
        play = GameObject.FindGameObjectWithTag("menudata").GetComponent<playservcontrol>();
    }

    // Update is called once per frame
    void Update()
    {
        if (play.rateme.activeSelf)
        {
            if (CrossPlatformInputManager.GetButtonDown("NoR"))
            {
                // Both No and Yes set voted to 1 and save it under the key playservcontrol reads
                // in Start, so the prompt stops appearing now and in later sessions. The home menu
                // is shown before the prompt is hidden.
                play.voted = 1;
                PlayerPrefs.SetInt("voted", play.voted);
                play.homemenu.SetActive(true);
                if (play.homemenu.activeSelf)
                {
                    play.rateme.SetActive(false);
                }
            }
            if (CrossPlatformInputManager.GetButtonDown("YesR"))
            {
                play.voted = 1;
                PlayerPrefs.SetInt("voted", play.voted);
                play.homemenu.SetActive(true);
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.ElvaFen.beachdaddy");
                if (play.homemenu.activeSelf)
                {
                    play.rateme.SetActive(false);
                }
            }
            if (CrossPlatformInputManager.GetButtonDown("LaterR"))
            {
                // Later leaves voted at 0 and reloads scene 0, so the prompt can return the next
                // time the launch count meets the check in playservcontrol.
                SceneManager.LoadScene(0);
            }
        }
    }
}
