/*
 * Stand-in for the Google Mobile Ads Unity plugin. The ad service is not rebuilt and shows no
 * ads: Initialize only logs that ads started with the app id; the other types hold only what
 * src/ uses, which is nothing beyond their names.
 */
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static void Initialize(string appId)
        {
            Debug.Log("Mobile Ads started with app id " + appId);
        }
    }

    public class InterstitialAd
    {
    }

    public class AdRequest
    {
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }
}
