// Stand-in for the ChartBoost Android ad plugin: no ad service is reached; each call prints
// what it was asked, so a run shows it.
using System;

public static class ChartBoostAndroid
{
    public static void init(string appId, string appSignature)
    {
        Console.WriteLine("[ChartBoost] init " + appId);
    }

    public static void showInterstitial(string location)
    {
        Console.WriteLine("[ChartBoost] showInterstitial");
    }

    public static void cacheMoreApps()
    {
        Console.WriteLine("[ChartBoost] cacheMoreApps");
    }

    public static void showMoreApps()
    {
        Console.WriteLine("[ChartBoost] showMoreApps");
    }
}
