/*
 * Signs the player in to Google Play Games and reports achievements as progress in the Datas and
 * chardata components reaches set thresholds. It also swaps the home menu for the rate prompt.
 * Start must run first: it loads a 0 or 1 flag per achievement from PlayerPrefs. Update reports
 * each achievement only while its flag is 0, and sets and saves the flag in the success callback.
 * The voted field is shared with ratemenu, which sets it when the player answers the prompt.
 */
using UnityEngine;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
public class playservcontrol : MonoBehaviour
{
    public GameObject homemenu;
    public GameObject rateme;
    /// <summary>
    /// Each of havel, lev, sharkin, hob, pol, god and daddy becomes 1 once its achievement is
    /// reported successfully. Each is saved under a PlayerPrefs key of the same name.
    /// </summary>
    private int havel, geta, gete, getp, lev, sharkin, hob, pol, god, daddy;
    string hl = "YOUR_ACHIEVEMENT_ID_HEY_LOOK";
    string le = "YOUR_ACHIEVEMENT_ID_LEVEL_10";
    string sn = "YOUR_ACHIEVEMENT_ID_SHARKS";
    string po = "YOUR_ACHIEVEMENT_ID_POLICE";
    string go = "YOUR_ACHIEVEMENT_ID_JESUS";
    string da = "YOUR_ACHIEVEMENT_ID_LEVEL_50";
    /// <summary>
    /// b gates the three status achievements together. It is not saved, so it is 0 again on every
    /// Start.
    /// </summary>
    byte b;
    static System.Action<bool> lv;
    private byte a;
    private NewBehaviourScript1 dt;
    private charMenu cm;
    public int voted;
    // Start is called before the first frame update
    void Start()
    {
        b = 0;
        dt = GameObject.FindGameObjectWithTag("Datas").GetComponent<NewBehaviourScript1>();
        cm = GameObject.FindGameObjectWithTag("chardata").GetComponent<charMenu>();
        havel = PlayerPrefs.GetInt("havel");
        lev = PlayerPrefs.GetInt("lev");
        sharkin = PlayerPrefs.GetInt("sharkin");
        hob = PlayerPrefs.GetInt("hob");
        pol = PlayerPrefs.GetInt("pol");
        god = PlayerPrefs.GetInt("god");
        daddy = PlayerPrefs.GetInt("daddy");
        voted = PlayerPrefs.GetInt("voted");
        rateme.SetActive(false);
        PlayGamesPlatform.Activate();
        // Authentication runs asynchronously and its result is only logged. Update sends reports
        // without checking it.
        Social.localUser.Authenticate((bool success) =>
        {
            if (success)
            {
                print("hello");
            }
            else
            {
                print("nohello");
            }

        });


}

// Update is called once per frame
void Update()
    {
        // The prompt appears on launch counts 30, 60, 90 and so on, and only while the player has
        // not voted and the home menu is showing; lounchiter 45, for example, fails the modulo
        // test. Once the home menu is hidden, activeSelf is false, so this does not fire again
        // until the menu returns.
        if (voted == 0 && dt.lounchiter >= 30 && dt.lounchiter % 30 == 0 && homemenu.activeSelf)
        {
            homemenu.SetActive(false);
            rateme.SetActive(true);
        }
        //Hey Look
        if (dt.lounchiter > 0 && havel == 0)
        {           
            // The flag changes only inside the callback, so until a successful callback arrives
            // the condition stays true and the report is sent again on later frames. Every
            // achievement below works the same way.
            Social.ReportProgress(hl, 100.00f, (bool sucess) => {
                if (sucess)
                {
                    havel = 1;
                    PlayerPrefs.SetInt("havel", havel);
                }
            });
        }
        //level10
        if (dt.level >= 10 && lev == 0)
        {
            Social.ReportProgress(le, 100.00f, success => {
                if (success)
                {
                    lev = 1;
                    PlayerPrefs.SetInt("lev", lev);
                }
            });
            
        }
        //1000 sharks killed
        if (dt.sharkhit >= 1000 && sharkin == 0)
        {
            Social.ReportProgress(sn, 100.00f, success => {
                if (success)
                {
                    sharkin = 1;
                    PlayerPrefs.SetInt("sharkin", sharkin);
                }
            });
            
        }
        //hobo
        if (cm.ishobo > 0 && hob == 0)
        {           
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_HOBO", 100.00f, success => {
                if (success)
                {
                    hob = 1;
                    PlayerPrefs.SetInt("hob", hob);
                }
            });
            
        }
        //police
        if (cm.ispolice > 0 && pol == 0)
        {
            
            Social.ReportProgress(po, 100.00f, success =>{
                if (success)
                {
                    pol = 1;
                    PlayerPrefs.SetInt("pol", pol);
                }
            });
        }
        //jesus
        if (cm.isjesus > 0 && god == 0)
        {

            Social.ReportProgress(go, 100.00f, success => {
                if (success)
                {
                    god = 1;
                    PlayerPrefs.SetInt("god", god);
                }
            });
        }
        //lvl50
        if (dt.level >= 50 && daddy == 0)
        {
            Social.ReportProgress(da, 100.00f, success => {
                if (success)
                {
                    daddy = 1;
                    PlayerPrefs.SetInt("daddy", daddy);
                }
            });
        }
        //novice
        if (dt.status >= 1f && dt.status < 2f && b == 0)
        {

Social.ReportProgress("YOUR_ACHIEVEMENT_ID_NOVICE", 100.00f, success => {
    if (success)
    {
        // b is raised on success and on failure alike. After the first callback, none of the three
        // status achievements is reported again until Start resets b.
        b += 1;
    }
    else
    {
        b += 1;
    }
});
        }
        //amateur
if (dt.status >= 2f && dt.status < 3f && b == 0)
        {
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_AMATEUR", 100.00f, success => {
                if (success)
                {
                    b += 1;
                }
                else
                {
                    b += 1;
                }
            });
        }
        //expert
        if (dt.status >= 3f && b == 0)
        {
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_EXPERT", 100.00f, success => {
                if (success)
                {
                    b += 1;
                }
                else
                {
                    b += 1;
                }
            });
        } 

    }
}
