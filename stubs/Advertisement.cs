// Stand-in for the Unity Ads service: there is no ad network here. It records that it was started and
// prints the ad that it would show. An ad is ready once started, unless a test holds it back.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        static bool started;
        public static bool loaded = true;

        public static void Initialize(string gameId, bool testMode)
        {
            started = true;
            Console.WriteLine("Ads started: " + gameId);
        }

        public static bool isReady(string placementId) => started && loaded;

        public static void Show() => Console.WriteLine("Ad shown");
    }
}
