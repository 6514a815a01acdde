/*
 * A scene singleton found on demand; RemoveAds marks ads as removed by storing "true" under the
 * AdsRemoved key in PlayerPrefs.
 */
using UnityEngine;

public class DaldaLorAdsManager : MonoBehaviour
{
    private static DaldaLorAdsManager _instance;
    public static DaldaLorAdsManager Instance
    {
        get
        {

            if (_instance == null)
            {
                // Searched for only while nothing is cached, so a miss is retried on the next get.
                _instance = FindObjectOfType<DaldaLorAdsManager>();
            }
            return _instance;

        }
    }

    //Called when the product that removes ads is bought
    public void RemoveAds()
    {
        PlayerPrefs.SetString(gameEnum.AdsRemoved, "true");
    }
}
