/*
 * Runs the character selection and purchase screen. It keeps one of four character models visible,
 * stores the chosen index and ownership flags in PlayerPrefs, and spends coins held on the Datas
 * object. An owned character loads scene 0 after one press of its button. An unowned one takes two
 * presses: the first arms the purchase by setting a to 1 and workwith to the character's name; the
 * second buys it if coins suffice and saves through SaveResultsGlobal, or plays clip and disarms
 * if they do not.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.CrossPlatformInput;

public class charMenu : MonoBehaviour
{
    public AudioSource aud;
    public AudioClip clip;
    public AudioClip clip1;

    /// <summary>
    /// Purchase step: 0 means idle, and 1 means armed and waiting for a confirming press.
    /// </summary>
    public byte a;
    /// <summary>
    /// Name of the character whose purchase is armed, or empty when none is. While it is set, the
    /// other characters' buttons are ignored.
    /// </summary>
    public string workwith;

    public GameObject guy;
    public GameObject hobo;
    public GameObject police;
    public GameObject jesus;

    /// <summary>
    /// Index of the shown character: 0 guy, 1 hobo, 2 police, 3 jesus. It is stored under the
    /// PlayerPrefs key choosed.
    /// </summary>
    public int choosed;
    /// <summary>
    /// Ownership flags loaded from PlayerPrefs, with 1 meaning bought. GetInt returns 0 for a
    /// missing key, so on first run nothing counts as bought.
    /// </summary>
    public int isguy;
    public int ishobo;
    public int ispolice;
    public int isjesus;

    NewBehaviourScript1 dt;

    // Start is called before the first frame update
    void Start()
    {
        dt = GameObject.FindGameObjectWithTag("Datas").GetComponent<NewBehaviourScript1>();
        choosed = PlayerPrefs.GetInt("choosed");
        isguy = PlayerPrefs.GetInt("isguy");
        ishobo = PlayerPrefs.GetInt("ishobo");
        ispolice = PlayerPrefs.GetInt("ispolice");
        isjesus = PlayerPrefs.GetInt("isjesus");
        // Shows only the model for the saved index. Any value outside 0 to 3 falls back to guy.
        switch (choosed)
        {
            case 0:
                guy.SetActive(true);
                hobo.SetActive(false);
                police.SetActive(false);
                jesus.SetActive(false);
                break;
            case 1:
                guy.SetActive(false);
                hobo.SetActive(true);
                police.SetActive(false);
                jesus.SetActive(false);
                break;
            case 2:
                guy.SetActive(false);
                hobo.SetActive(false);
                police.SetActive(true);
                jesus.SetActive(false);
                break;
            case 3:
                guy.SetActive(false);
                hobo.SetActive(false);
                police.SetActive(false);
                jesus.SetActive(true);
                break;
            default:
                guy.SetActive(true);
                hobo.SetActive(false);
                police.SetActive(false);
                jesus.SetActive(false);
                break;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // The guy needs no purchase, but it can be picked only while no other purchase is armed.
        if (CrossPlatformInputManager.GetButtonDown("guyok") && workwith == string.Empty)
        {
            guy.SetActive(true);
            hobo.SetActive(false);
            police.SetActive(false);
            jesus.SetActive(false);
            choosed = 0;
            PlayerPrefs.SetInt("choosed", choosed);
            if (choosed == 0)
            {
                // Reloads the first scene in build order, after the choice has been saved to
                // PlayerPrefs.
                SceneManager.LoadScene(0);
            }
        }

        // The first press arms the hobo purchase. A second press buys it for 1000 coins, or plays
        // clip and disarms if there are fewer coins.
        if (CrossPlatformInputManager.GetButtonDown("hobook") && ishobo == 0)
        {
            if (workwith == string.Empty || workwith == "hobo")
            {
                if (a == 0)
                {
                    workwith = "hobo";
                    a = 1;
                }
                else if (a == 1 && dt.coins >= 1000)
                {
                    guy.SetActive(false);
                    hobo.SetActive(true);
                    police.SetActive(false);
                    jesus.SetActive(false);
                    ishobo = 1;
                    choosed = 1;
                    PlayerPrefs.SetInt("choosed", choosed);
                    PlayerPrefs.SetInt("ishobo", ishobo);
                    workwith = string.Empty;
                    // Coins are deducted after the flags and choice are written, and
                    // SaveResultsGlobal then stores the new total. Example: 1500 coins leaves 500.
                    dt.coins -= 1000;
                    dt.SaveResultsGlobal();
                    a = 0;
                }
                else if (a == 1 && dt.coins < 1000)
                {
                    aud.PlayOneShot(clip);
                    a = 0;
                    workwith = string.Empty;
                }
            }
        }

        // Owned hobo: select it, save the choice and reload scene 0 at once. Because ishobo is set
        // to 1 in the purchase branch above during the same frame, the same press can also reach
        // this branch.
        if (CrossPlatformInputManager.GetButtonDown("hobook") && ishobo == 1)
        {
            guy.SetActive(false);
            hobo.SetActive(true);
            police.SetActive(false);
            jesus.SetActive(false);
            choosed = 1;
            PlayerPrefs.SetInt("choosed", choosed);
            if (choosed == 1)
            {
                SceneManager.LoadScene(0);
            }
        }

        // Same two-press flow as hobo, at 3000 coins and index 2.
        if (CrossPlatformInputManager.GetButtonDown("policeok") && ispolice == 0)
        {
            if (workwith == string.Empty || workwith == "police")
            {
                if (a == 0)
                {
                    workwith = "police";
                    a = 1;
                }
                else if (a == 1 && dt.coins >= 3000)
                {
                    guy.SetActive(false);
                    hobo.SetActive(false);
                    police.SetActive(true);
                    jesus.SetActive(false);
                    ispolice = 1;
                    choosed = 2;
                    PlayerPrefs.SetInt("choosed", choosed);
                    PlayerPrefs.SetInt("ispolice", ispolice);
                    workwith = string.Empty;
                    dt.coins -= 3000;
                    dt.SaveResultsGlobal();
                    a = 0;
                }
                else if (a == 1 && dt.coins < 3000)
                {
                    aud.PlayOneShot(clip);
                    a = 0;
                    workwith = string.Empty;
                }
            }
        }

        if (CrossPlatformInputManager.GetButtonDown("policeok") && ispolice == 1)
        {
            guy.SetActive(false);
            hobo.SetActive(false);
            police.SetActive(true);
            jesus.SetActive(false);
            choosed = 2;
            PlayerPrefs.SetInt("choosed", choosed);
            if (choosed == 2)
            {
                SceneManager.LoadScene(0);
            }
        }

        // Same two-press flow, at 10000 coins and index 3.
        if (CrossPlatformInputManager.GetButtonDown("jesusok") && isjesus == 0)
        {
            if (workwith == string.Empty || workwith == "jesus")
            {
                if (a == 0)
                {
                    workwith = "jesus";
                    a = 1;
                }
                else if (a == 1 && dt.coins >= 10000)
                {
                    guy.SetActive(false);
                    hobo.SetActive(false);
                    police.SetActive(false);
                    jesus.SetActive(true);
                    isjesus = 1;
                    choosed = 3;
                    PlayerPrefs.SetInt("choosed", choosed);
                    PlayerPrefs.SetInt("isjesus", isjesus);
                    workwith = string.Empty;
                    dt.coins -= 10000;
                    dt.SaveResultsGlobal();
                    a = 0;
                }
                else if (a == 1 && dt.coins < 10000)
                {
                    aud.PlayOneShot(clip);
                    a = 0;
                    workwith = string.Empty;
                }
            }
        }

        if (CrossPlatformInputManager.GetButtonDown("jesusok") && isjesus == 1)
        {
            guy.SetActive(false);
            hobo.SetActive(false);
            police.SetActive(false);
            jesus.SetActive(true);
            choosed = 3;
            PlayerPrefs.SetInt("choosed", choosed);
            if (choosed == 3)
            {
                SceneManager.LoadScene(0);
            }
        }

    }
}
