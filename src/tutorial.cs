/*
 * Runs the tutorial slideshow on the launch where the saved launch count lounchiter equals 2. On
 * that launch the four menu buttons are locked, and Play opens the tutorial in place of the home
 * menu. TutNext and TutBack step through ten slides. Finishing sets lounchiter to 3, saves it, and
 * returns to the home menu, which unlocks the buttons. The menubeh and Datas components are found
 * by tag in Start.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

public class tutorial : MonoBehaviour
{
    /// <summary>
    /// The index of the slide the next TutNext press will show: 0 for slide1 up to 9 for slide10.
    /// After a slide is shown it equals that slide's number, and 10 means the next press ends the
    /// tutorial.
    /// </summary>
    public int slidecounter;
    public Button one, two, and, hay;
    private menubeh mb;
    private NewBehaviourScript1 dt;
    public GameObject tutorMenu, slide1, slide2, slide3, slide4, slide5, slide6, slide7, slide8, slide9, slide10;
    // Start is called before the first frame update
    void Start()
    {
        slidecounter = 0;
        mb = GameObject.FindGameObjectWithTag("menudata").GetComponent<menubeh>();
        dt = GameObject.FindGameObjectWithTag("Datas").GetComponent<NewBehaviourScript1>();
    }

    // Update is called once per frame
    void Update()
    {

        // The buttons are locked only while button one is active. Once the launch count reaches 3
        // they are unlocked, and hay's interactable flag tells whether the lock is still in place.
        if (dt.lounchiter == 2 && one.IsActive())
        {
            one.interactable = false;
            two.interactable = false;
            and.interactable = false;
            hay.interactable = false;
        }else if(dt.lounchiter >= 3 && hay.interactable == false)
        {
            one.interactable = true;
            two.interactable = true;
            and.interactable = true;
            hay.interactable = true;
        }
        // Play opens the tutorial only on launch 2; on other launches this class ignores it.
        if (CrossPlatformInputManager.GetButtonDown("Play") && dt.lounchiter == 2)
        {
            mb.homemenu.SetActive(false);
            tutorMenu.SetActive(true);
        }
        if (CrossPlatformInputManager.GetButtonDown("TutBack"))
        {
            // Back moves two steps down and then raises a TutNext press, which moves one step up,
            // so the net effect is the previous slide. Example: on slide5 the counter is 5; Back
            // sets it to 3, and the Next handling shows slide4 and leaves it at 4. On slide1 the
            // counter becomes max(-1, 0) = 0, and slide1 is shown again.
            slidecounter = Mathf.Max(slidecounter - 2, 0);
            CrossPlatformInputManager.SetButtonDown("TutNext");
        }
        if (CrossPlatformInputManager.GetButtonDown("TutNext"))
        {
            // Each case shows exactly one slide and hides the other nine before advancing the
            // counter. A counter outside 0 to 10 matches no case, and nothing changes.
            switch (slidecounter)
            {
                case 0:
                    slide1.SetActive(true);
                    slide2.SetActive(false);
                    slide3.SetActive(false);
                    slide4.SetActive(false);
                    slide5.SetActive(false);
                    slide6.SetActive(false);
                    slide7.SetActive(false);
                    slide8.SetActive(false);
                    slide9.SetActive(false);
                    slide10.SetActive(false);
                    slidecounter++;
                    break;
                case 1:
                    slide1.SetActive(false);
                    slide2.SetActive(true);
                    slide3.SetActive(false);
                    slide4.SetActive(false);
                    slide5.SetActive(false);
                    slide6.SetActive(false);
                    slide7.SetActive(false);
                    slide8.SetActive(false);
                    slide9.SetActive(false);
                    slide10.SetActive(false);
                    slidecounter++;
                    break;
                case 2:
                    slide1.SetActive(false);
                    slide2.SetActive(false);
                    slide3.SetActive(true);
                    slide4.SetActive(false);
                    slide5.SetActive(false);
                    slide6.SetActive(false);
                    slide7.SetActive(false);
                    slide8.SetActive(false);
                    slide9.SetActive(false);
                    slide10.SetActive(false);
                    slidecounter++;
                    break;
                case 3:
                    slide1.SetActive(false);
                    slide2.SetActive(false);
                    slide3.SetActive(false);
                    slide4.SetActive(true);
                    slide5.SetActive(false);
                    slide6.SetActive(false);
                    slide7.SetActive(false);
                    slide8.SetActive(false);
                    slide9.SetActive(false);
                    slide10.SetActive(false);
                    slidecounter++;
                    break;
                case 4:
                    slide1.SetActive(false);
                    slide2.SetActive(false);
                    slide3.SetActive(false);
                    slide4.SetActive(false);
                    slide5.SetActive(true);
                    slide6.SetActive(false);
                    slide7.SetActive(false);
                    slide8.SetActive(false);
                    slide9.SetActive(false);
                    slide10.SetActive(false);
                    slidecounter++;
                    break;
                case 5:
                    slide1.SetActive(false);
                    slide2.SetActive(false);
                    slide3.SetActive(false);
                    slide4.SetActive(false);
                    slide5.SetActive(false);
                    slide6.SetActive(true);
                    slide7.SetActive(false);
                    slide8.SetActive(false);
                    slide9.SetActive(false);
                    slide10.SetActive(false);
                    slidecounter++;
                    break;
                case 6:
                    slide1.SetActive(false);
                    slide2.SetActive(false);
                    slide3.SetActive(false);
                    slide4.SetActive(false);
                    slide5.SetActive(false);
                    slide6.SetActive(false);
                    slide7.SetActive(true);
                    slide8.SetActive(false);
                    slide9.SetActive(false);
                    slide10.SetActive(false);
                    slidecounter++;
                    break;
                case 7:
                    slide1.SetActive(false);
                    slide2.SetActive(false);
                    slide3.SetActive(false);
                    slide4.SetActive(false);
                    slide5.SetActive(false);
                    slide6.SetActive(false);
                    slide7.SetActive(false);
                    slide8.SetActive(true);
                    slide9.SetActive(false);
                    slide10.SetActive(false);
                    slidecounter++;
                    break;
                case 8:
                    slide1.SetActive(false);
                    slide2.SetActive(false);
                    slide3.SetActive(false);
                    slide4.SetActive(false);
                    slide5.SetActive(false);
                    slide6.SetActive(false);
                    slide7.SetActive(false);
                    slide8.SetActive(false);
                    slide9.SetActive(true);
                    slide10.SetActive(false);
                    slidecounter++;
                    break;
                case 9:
                    slide1.SetActive(false);
                    slide2.SetActive(false);
                    slide3.SetActive(false);
                    slide4.SetActive(false);
                    slide5.SetActive(false);
                    slide6.SetActive(false);
                    slide7.SetActive(false);
                    slide8.SetActive(false);
                    slide9.SetActive(false);
                    slide10.SetActive(true);
                    slidecounter++;
                    break;
                case 10:
                    // The last press stores launch count 3, which unlocks the menu buttons and
                    // stops Play from opening the tutorial. slidecounter stays 10, so further
                    // presses repeat this case.
                    dt.lounchiter = 3;
                    PlayerPrefs.SetInt("lounchiter", dt.lounchiter);
                    // Reads back the value just saved, so after the save the tutorial closes and
                    // the home menu returns.
                    if(PlayerPrefs.GetInt("lounchiter") >= 3)
                    {
                        tutorMenu.SetActive(false);
                        mb.homemenu.SetActive(true);
                    }
                    break;
            }
            // Releases the TutNext virtual button after each handled press, including a press
            // raised by TutBack.
            CrossPlatformInputManager.SetButtonUp("TutNext");
        }
        
    }
}
