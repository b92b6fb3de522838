// Stand-in for the Android Native plugin's AdMob client: interstitials loaded and shown, recorded by ad unit.
using System.Collections.Generic;

public class AndroidAdMobController : SA_Singleton<AndroidAdMobController>
{
    /// <summary>The ad unit id given to Init; null until then, and nothing loads or shows without it.</summary>
    public static string AdUnitId;

    public static int LoadRequests;

    /// <summary>Whether a loaded interstitial waits to be shown.</summary>
    public static bool IsInterstitialReady;

    /// <summary>Ad unit ids of the interstitials shown, in order.</summary>
    public static readonly List<string> ShownInterstitials = new List<string>();

    public void Init(string adUnitId)
    {
        AdUnitId = adUnitId;
    }

    /// <summary>Loads an interstitial and shows it as soon as it is loaded.</summary>
    public void StartInterstitialAd()
    {
        if (AdUnitId == null)
            return;
        ShownInterstitials.Add(AdUnitId);
    }

    public void LoadInterstitialAd()
    {
        LoadRequests++;
        if (AdUnitId != null)
            IsInterstitialReady = true;
    }

    public static void Reset()
    {
        AdUnitId = null;
        LoadRequests = 0;
        IsInterstitialReady = false;
        ShownInterstitials.Clear();
    }
}
