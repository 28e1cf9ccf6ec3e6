// Stand-in for the ad network: shows no ad and prints the name of each call.
public class AdsManager
{
    public static readonly AdsManager Instance = new AdsManager();

    public void ShowAdmobInterstitial()
    {
        Show("ShowAdmobInterstitial");
    }

    public void LevelFailedAndClearAdsWithOutChartBoost()
    {
        Show("LevelFailedAndClearAdsWithOutChartBoost");
    }

    public void LevelCompleteAndFailedAdWithChartBoost()
    {
        Show("LevelCompleteAndFailedAdWithChartBoost");
    }

    public void PauseAndExitNoButtonFnWithoutChartboost()
    {
        Show("PauseAndExitNoButtonFnWithoutChartboost");
    }

    static void Show(string call)
    {
        System.Console.WriteLine("ad: " + call + " (no ad shown)");
    }
}
