using Heyzap;

/// <summary>
/// Starts the ads at load: fetches the first rewarded video, so VC_MainMenu finds one available.
/// </summary>
public class AdManger : Singleton<AdManger>
{
    public void Initial()
    {
        HZIncentivizedAd.Fetch();
    }
}
