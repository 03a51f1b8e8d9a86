/*
 * Initializes Google Mobile Ads with the app ID when the component starts.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public class Ads: MonoBehaviour
{
    public void Start()
    {
        string appId = "YOUR_ADMOB_APP_ID";
        MobileAds.Initialize(appId);
    }
}
