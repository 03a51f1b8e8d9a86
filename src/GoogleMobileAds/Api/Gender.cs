/*
 * Gender values; Unknown is 0, so default(Gender) is Unknown.
 */
#region Using Directives

using GoogleMobileAds;

#endregion

namespace GoogleMobileAds.Api
{
    public enum Gender
    {
        Unknown = 0,
        Male = 1,
        Female = 2
    }
}
