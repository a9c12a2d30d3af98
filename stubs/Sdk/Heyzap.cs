// Stand-in for the Heyzap ads SDK (Heyzap): a plain ad network whose rewarded ad is always ready and shows nothing.
namespace Heyzap
{
    public static class HZIncentivizedAd
    {
        public static bool IsAvailable()
        {
            return true;
        }

        /// <summary>Shows no ad: the player leaves and comes back as after one.</summary>
        public static void Show()
        {
            UnityEngine.Debug.Log("Heyzap: rewarded ad shown (no ad in the stand-in)");
        }

        /// <summary>No ad network to fetch from.</summary>
        public static void Fetch()
        {
        }
    }

    public static class HZInterstitialAd
    {
        public delegate void AdDisplayListener(string state, string tag);

        static AdDisplayListener displayListener;

        public static void SetDisplayListener(AdDisplayListener listener)
        {
            displayListener = listener;
        }
    }
}
