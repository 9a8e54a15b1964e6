// Stand-in for the ad layer: every banner, interstitial and ad call does nothing, and there is no
// rewarded video here.
public class AdsManager
{
    public static AdsManager Instance = new AdsManager();

    /// <summary>Only a test sets this, to stand for a video that was watched to the end.</summary>
    public static bool videoWatched;

    public bool ShowRewardedVideo() { return videoWatched; }

    public void HideBanner() { }
    public void ShowBannerAtTop() { }
    public void ShowBannerAtTopLeft() { }
    public void HideBannerAsNative_Admob() { }
    public void ShowBannerAsNative_Admob() { }
    public void HideBannerAsNative_AdmobtopRight() { }
    public void ShowBannerAsNative_AdmobtopRight() { }
    public void ShowInterstitial() { }
    public void quitads() { }
    public void PauseAd_Unity_Heyzapp_admob_applovin_Startapp() { }
    public void FailAd_Heyzapp_Admob_Unity_Applovin_Startapp() { }
    public void CompleteAd_Unity_Admob_Applovin_StartAppIntertitial() { }
}
