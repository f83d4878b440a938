using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// Sells the coin packs: BuyConsumable asks the store for the pack of that index, and a completed
/// purchase is announced through OnPurchaseConsumable.
/// </summary>
public class PurchaseManager : MonoBehaviour
{
    public static event System.Action<PurchaseEventArgs> OnPurchaseConsumable;

    // The packs of 500, 1250, 2000, 3000, 5000 and 20000 coins, in the order of shopmenu's indexes.
    public string[] consumables = { "coins500", "coins1250", "coins2000", "coins3000", "coins5000", "coins20000" };

    public void BuyConsumable(int index)
    {
        Store.InitiatePurchase(consumables[index], args =>
        {
            if (OnPurchaseConsumable != null)
            {
                OnPurchaseConsumable(args);
            }
        });
    }
}
