/*
 * Platform-side handle to one loaded custom native template ad. It reads the template id, and
 * image bytes and text by asset key, lists the asset names, and reports clicks and impressions.
 */
#region Using Directives

using System.Collections.Generic;
using GoogleMobileAds;

#endregion

namespace GoogleMobileAds.Common
{
    public interface ICustomNativeTemplateClient
    {
        string GetTemplateId();
        byte[] GetImageByteArray(string key);
        List<string> GetAvailableAssetNames();
        string GetText(string key);
        void PerformClick(string assetName);
        void RecordImpression();
    }
}
