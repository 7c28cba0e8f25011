using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using LanbeVio;
using Xunit;

public class AdsTests : SceneTest
{
    [Fact]
    public void FirstAdsManagerSurvivesSceneLoadsAndALaterCopyIsDestroyed()
    {
        GameScene first = GameScene.Build();
        Assert.Same(first.Ads, AdsManager.Instance);
        Assert.Same(first.Ads.GetComponent<GoogleAdsController>(), first.Ads.m_GoogleAds);
        Assert.Same(first.Ads.GetComponent<UnityAdsController>(), first.Ads.m_UnityAds);

        SceneManager.LoadScene("Game");
        Assert.True(first.Ads.gameObject.activeSelf);
        Assert.False(first.Hud.gameObject.activeSelf);
        GameScene second = GameScene.Build();
        Assert.False(second.Ads.gameObject.activeSelf);
        Assert.Same(first.Ads, AdsManager.Instance);
    }

    [Fact]
    public void BannerIsPlacedInDpAndLoadsHiddenOnALaterFrame()
    {
        GameScene.Build();
        Frame();
        string printed = Printed();
        Assert.Contains("## 110_885_540_100", printed);
        Assert.DoesNotContain("OnBannerLoaded", printed);
        Frame();
        printed = Printed();
        Assert.Contains("OnBannerLoaded", printed);
        Assert.Contains("banner hidden", printed);
    }

    [Fact]
    public void BannerShowsAreCountedUntilTheLastHideOrAForcedHide()
    {
        GameScene s = GameScene.Build();
        GoogleAdsController ads = s.Ads.m_GoogleAds;
        Frame();
        ads.ShowBannerAd();
        Assert.False(BannerUp(Printed()));
        Frame();
        Assert.True(BannerUp(Printed()));
        ads.ShowBannerAd();
        ads.HideBannerAd();
        Assert.DoesNotContain("banner hidden", Printed());
        ads.HideBannerAd();
        Assert.Contains("banner hidden", Printed());
        ads.ShowBannerAd();
        ads.ShowBannerAd();
        ads.ForceHideBannerAd();
        Assert.False(BannerUp(Printed()));
        Assert.False(ads.isShowingBanner());
    }

    [Fact]
    public void InterstitialIsShownOnlyOnceLoadedAndReloadedAfterItCloses()
    {
        GameScene s = GameScene.Build();
        Frame();
        s.Ads.m_GoogleAds.ShowInterstitialAd();
        Frame();
        string printed = Printed();
        Assert.DoesNotContain("interstitial shown", printed);
        Assert.Equal(3, printed.Split("OnInterstitialAdLoaded").Length);
        s.Ads.m_GoogleAds.ShowInterstitialAd();
        Assert.Contains("interstitial shown, unit ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX", Printed());
        Frame();
        Assert.Contains("OnInterstitialAdClosed", Printed());
        Frame();
        Assert.Contains("OnInterstitialAdLoaded", Printed());
    }

    [Fact]
    public void RewardedVideoRewardsOnlyAFinishedVideo()
    {
        GameScene s = GameScene.Build();
        bool? result = null;
        s.Ads.m_UnityAds.ShowRewardAd(bResult => result = bResult);
        Assert.False(result);

        Frame();
        result = null;
        s.Ads.m_UnityAds.ShowRewardAd(bResult => result = bResult);
        Assert.Null(result);
        Frame();
        Assert.True(result);

        Advertisement.ViewerResult = ShowResult.Skipped;
        s.Ads.m_UnityAds.ShowRewardAd(bResult => result = bResult);
        Frame();
        Assert.False(result);
    }
}
