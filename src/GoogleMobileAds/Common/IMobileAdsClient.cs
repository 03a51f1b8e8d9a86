/*
 * App-wide ad SDK calls that a platform implementation provides: start up with an app id, set ad
 * volume or mute, and choose whether iOS pauses on background.
 */
#region Using Directives

using GoogleMobileAds;

#endregion

namespace GoogleMobileAds.Common
{
    public interface IMobileAdsClient
    {
        void Initialize(string appId);
        void SetApplicationVolume(float volume);
        void SetApplicationMuted(bool muted);
        void SetiOSAppPauseOnBackground(bool pause);
    }
}
