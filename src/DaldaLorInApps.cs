/*
 * Grants in-app purchase rewards. Start subscribes to the GoogleBilling success event, and each
 * successful purchase's productId is compared against allSkus by index. A matching entry either
 * removes ads through the ads manager or writes truck and level unlocks to PlayerPrefs.
 */
using UnityEngine;

public class DaldaLorInApps : MonoBehaviour
{
    //List of Products for InApps
    public string[] allSkus;


    public string key;

    private static DaldaLorInApps _instance;
    public static DaldaLorInApps Instance
    {
        get
        {

            // Looks the instance up on first access and returns null if none exists in the scene.
            if (_instance == null)
            {
                _instance = FindObjectOfType<DaldaLorInApps>();
            }
            return _instance;

        }
    }

    // Use this for initialization
    void Start()
    {
        // Purchases are only handled after this subscription runs in Start.
        GoogleBilling.purchaseSucceededEvent += purchaseSucessEvent;
    }

    //This function will be invoked when a purchase is finished
    public void purchaseSucessEvent(GooglePurchase purchase)
    {
        Debug.Log("Purchased successfully");
        // Indexing throws if allSkus is shorter than the index being compared.
        if (purchase.productId == allSkus[0])
        {
            DaldaLorAdsManager.Instance.RemoveAds();
        }
        else if (purchase.productId == allSkus[1])
        {
            // Unlocks trucks 2 through 7 by storing the string "true".
            PlayerPrefs.SetString(gameEnum.Truck2UnLocked, "true");
            PlayerPrefs.SetString(gameEnum.Truck3UnLocked, "true");
            PlayerPrefs.SetString(gameEnum.Truck4UnLocked, "true");
            PlayerPrefs.SetString(gameEnum.Truck5UnLocked, "true");
            PlayerPrefs.SetString(gameEnum.Truck6UnLocked, "true");
            PlayerPrefs.SetString(gameEnum.Truck7UnLocked, "true");
        }
        else if (purchase.productId == allSkus[2])
        {
            PlayerPrefs.SetString(gameEnum.Truck2UnLocked, "true");
            PlayerPrefs.SetString(gameEnum.Truck3UnLocked, "true");
            PlayerPrefs.SetString(gameEnum.Truck4UnLocked, "true");
            PlayerPrefs.SetString(gameEnum.Truck5UnLocked, "true");
            PlayerPrefs.SetString(gameEnum.Truck6UnLocked, "true");
            PlayerPrefs.SetString(gameEnum.Truck7UnLocked, "true");
            // Overwrites any stored level count with 15, even a higher one.
            PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 15);
        }
        else if (purchase.productId == allSkus[3])
        {
            PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 15);
        }
        else if(purchase.productId == allSkus[4])
        {
        }
        else if(purchase.productId == allSkus[5])
        {
        }
    }
}
