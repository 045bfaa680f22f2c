// Stand-in for the AdMob ad SDK's manager: plain, not rebuilt. Each call prints what it was asked;
// no banner or interstitial is fetched.
using System;

public class AdMobManager
{
    public static readonly AdMobManager Instance = new AdMobManager();

    public void RequestBanner()
    {
        Console.WriteLine("[ad] banner requested");
    }

    public void RequestInterStitial()
    {
        Console.WriteLine("[ad] interstitial requested");
    }
}
