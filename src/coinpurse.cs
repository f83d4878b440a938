/*
 * Credits coins after a consumable in-app purchase. Pressing b500 records 500 as the pending
 * quantity and asks PurchaseManager to buy the product at elementid. The OnPurchaseConsumable
 * event then adds that quantity to the Datas coin total, saves it, and sets the shop's a to 1.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityStandardAssets.CrossPlatformInput;

public class coinpurse : MonoBehaviour
{
    public shopmenu sp;
    public int elementid;
    int quantity;
    public string bname;
    public string id;

    NewBehaviourScript1 dt;
    PurchaseManager pm;

    byte a;

    void Awake()
    {
        dt = GameObject.FindGameObjectWithTag("Datas").GetComponent<NewBehaviourScript1>();
        a = 0;
        PurchaseManager.OnPurchaseConsumable += this.PurchaseManager_OnPurchaseConsumable;
        pm = GameObject.FindGameObjectWithTag("menudata").GetComponent<PurchaseManager>();
    }

    // Update is called once per frame
    void Update()
    {
        if (CrossPlatformInputManager.GetButtonDown("b500"))
        {
            quantity = 500;
            pm.BuyConsumable(elementid);
        }
    }

    /// <summary>
    /// Adds coinsq to the stored total and saves it. It returns true in every case.
    /// </summary>
    public bool CoinsPluser(int coinsq)
    {
        Debug.Log("prevcoins" + dt.coins);
        dt.coins += coinsq;
        Debug.Log(dt.coins + "nowcoins");
        dt.SaveResultsGlobal();
        return true;
    }
    private void PurchaseManager_OnPurchaseConsumable(PurchaseEventArgs args)
    {
        CoinsPluser(quantity);
        sp.a = 1;
    }
}
