// Stand-in for the game's AdMob interstitial script: there is no ad network here. It prints the
// interstitial that it would load and show.
public class GoogleMobileAdsDemoScript
{
    static bool loaded;

    public static void RequestInterstitial()
    {
        loaded = true;
        Console.WriteLine("Interstitial requested");
    }

    public static void ShowInterstitial()
    {
        if (loaded) Console.WriteLine("Interstitial shown");
    }
}
