/*
 * Kinds of native ad; CustomTemplate is the only member and also the default value 0.
 */
#region Using Directives

using GoogleMobileAds;

#endregion

namespace GoogleMobileAds.Api
{
    public enum NativeAdType
    {
        CustomTemplate = 0
    }
}
