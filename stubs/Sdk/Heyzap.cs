// Stand-in for the Heyzap ads SDK (Heyzap): there is no ad network here, so no ad is ever available.
namespace Heyzap
{
    public static class HZIncentivizedAd
    {
        public static bool IsAvailable()
        {
            return false;
        }

        /// <summary>No ad to show.</summary>
        public static void Show()
        {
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
