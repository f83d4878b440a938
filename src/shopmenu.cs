/*
 * Runs the coin shop: a rewarded video that grants 50 coins, and six coin packs bought through
 * PurchaseManager. Each pack needs two presses of its button. The first press selects the pack and
 * stores its coin amount in quan; the second starts the store purchase. When PurchaseManager
 * raises its consumable-purchase event, the handler adds quan coins to the Datas component, saves,
 * and plays the buy sound.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using UnityEngine.Advertisements;

public class shopmenu : MonoBehaviour
{
    private boostMenu bm;
    /// <summary>
    /// Holds the index string of the selected pack, "0" to "5", or is empty when nothing is
    /// selected. a is 1 while a selection waits for its confirming press.
    /// </summary>
    public string workwith;
    public GameObject warnbanner;
    private int shown;
    /// <summary>
    /// The coins granted by the next purchase event. It is not cleared when a purchase starts, so
    /// the handler uses the amount of the last selected pack.
    /// </summary>
    public int quan;
    PurchaseManager pm;
    private NewBehaviourScript1 dt;
    public byte a;
    AudioSource ausor;
    void Awake()
    {
        // Subscribing in Awake attaches the handler before any Start runs.
        PurchaseManager.OnPurchaseConsumable += PurchaseManager_OnPurchaseConsumable;
    }

    // Start is called before the first frame update
    void Start()
    {
        bm = GameObject.FindGameObjectWithTag("shopdata").GetComponent<boostMenu>();
        pm = GameObject.FindGameObjectWithTag("menudata").GetComponent<PurchaseManager>();
        // Resets the ad limit. adss is 0 until a video is shown and 1 afterwards, so one rewarded
        // video is allowed each time this object starts.
        PlayerPrefs.SetInt("adss", 0);
        warnbanner.SetActive(false);
        dt = GameObject.FindGameObjectWithTag("Datas").GetComponent<NewBehaviourScript1>();
        ausor = GameObject.Find("ahN").GetComponent<AudioSource>();
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
    }

    void PurchaseManager_OnPurchaseConsumable(UnityEngine.Purchasing.PurchaseEventArgs args)
    {
        // The event arguments are ignored; the amount comes from quan. Example: selecting b2000
        // sets quan to 2000, so the purchase event adds 2000 coins.
        Purchase(quan);
    }

    // Update is called once per frame
    void Update()
    {
        // Unity's null check is also true for a destroyed object, so dt is looked up again in
        // either case.
        if (dt == null)
        {
            dt = GameObject.FindGameObjectWithTag("Datas").GetComponent<NewBehaviourScript1>();
        }
        if (CrossPlatformInputManager.GetButtonDown("PlayVideo"))
        {
            if (PlayerPrefs.GetInt("adss") == 0)
            {
                if (Advertisement.IsReady())
                {
                    Advertisement.Show(new ShowOptions
                    {
                        resultCallback = result =>
                        {
                            // Coins are granted only when the video plays to the end; any other
                            // result gives nothing.
                            if (result == ShowResult.Finished)
                            {
                                dt.coins = dt.coins + 50;
                                dt.SaveResultsGlobal();
                            }
                        }
                    });
                    // adss is set as soon as the video is shown, before the result is known, so a
                    // skipped video still uses up the allowance.
                    PlayerPrefs.SetInt("adss", 1);
                }
                else
                {
                    // With no ad ready, the warning banner shows and the error sound plays. adss
                    // stays 0, so the player can try again.
                    warnbanner.SetActive(true);
                    bm.systemnoize.PlayOneShot(bm.error);
                }
            }
            else if (PlayerPrefs.GetInt("adss") == 1)
            {
                if(warnbanner != null)
                {                   
                    warnbanner.SetActive(true);
                    bm.systemnoize.PlayOneShot(bm.error);
                }
            }
        }
        if (CrossPlatformInputManager.GetButtonDown("b500"))
        {
            // A pack button is ignored while a different pack is selected. For example, after one
            // press of b500, presses of b1250 do nothing until b500 is pressed again.
            if(workwith == string.Empty || workwith=="0")
            {
                if (a == 0)
                {
                    workwith = "0";
                    quan = 500;
                    a = 1;
                }
                else if (a == 1)
                {
                    if (workwith == "0")
                    {
                        
                        // The second press buys product index 0 and clears the selection, while
                        // quan keeps 500 for the purchase event. The other five packs follow the
                        // same pattern with indexes 1 to 5.
                        pm.BuyConsumable(0);
                        a = 0;
                        workwith = string.Empty;
                    }
                }
            }
            
        }
        if (CrossPlatformInputManager.GetButtonDown("b1250"))
        {
            if (workwith == string.Empty || workwith == "1")
            {
                if (a == 0)
                {
                    workwith = "1";
                    quan = 1250;
                    a = 1;
                }
                else if (a == 1)
                {
                    if (workwith == "1")
                    {
                        
                        pm.BuyConsumable(1);
                        a = 0;
                        workwith = string.Empty;
                    }
                }
            }
        }
            if (CrossPlatformInputManager.GetButtonDown("b2000"))
            {
            if (workwith == string.Empty || workwith == "2")
            {
                if (a == 0)
                {
                    workwith = "2";
                    quan = 2000;
                    a = 1;
                }
                else if (a == 1)
                {
                    if (workwith == "2")
                    {                       
                        pm.BuyConsumable(2);
                        a = 0;
                        workwith = string.Empty;
                    }
                }
            }
        }
            if (CrossPlatformInputManager.GetButtonDown("b3000"))
            {
            if (workwith == string.Empty || workwith == "3")
            {
                if (a == 0)
                {
                    workwith = "3";
                    quan = 3000;
                    a = 1;
                }
                else if (a == 1)
                {
                    if (workwith == "3")
                    {                  
                        pm.BuyConsumable(3);
                        a = 0;
                        workwith = string.Empty;
                    }
                }
            }
        }
            if (CrossPlatformInputManager.GetButtonDown("b5000"))
            {
            if (workwith == string.Empty || workwith == "4")
            {
                if (a == 0)
                {
                    workwith = "4";
                    quan = 5000;
                    a = 1;
                }
                else if (a == 1)
                {
                    if (workwith == "4")
                    {                    
                        pm.BuyConsumable(4);
                        a = 0;
                        workwith = string.Empty;
                    }
                }
            }
        }
            if (CrossPlatformInputManager.GetButtonDown("b20000"))
            {
            if (workwith == string.Empty || workwith == "5")
            {
                if (a == 0)
                {
                    workwith = "5";
                    quan = 20000;
                    a = 1;
                }
                else if (a == 1)
                {
                    if (workwith == "5")
                    {         
                        pm.BuyConsumable(5);
                        a = 0;
                        workwith = string.Empty;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Adds quan coins, saves through SaveResultsGlobal, and plays the buy sound when the ahN audio
    /// source was found. It returns true in every case.
    /// </summary>
    public bool Purchase (int quan)
    {
        Debug.Log(dt.coins + "was");
        dt.coins = dt.coins+quan;
        Debug.Log(dt.coins + "become");
        dt.SaveResultsGlobal();
        if (dt != null && ausor!=null)
        {
            ausor.PlayOneShot(dt.buy);
        }
        return true;
    }
}
