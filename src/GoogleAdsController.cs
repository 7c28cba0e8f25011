/*
 * Loads and shows Google Mobile Ads banners and interstitials. requestAds must run first: it turns
 * a screen-pixel centre point into the banner position and creates both ads, using the test or
 * release unit IDs according to m_Test. A show counter and a show flag, shared by ShowBannerAd,
 * HideBannerAd and OnBannerLoaded, decide whether the banner is visible. Show requests made before
 * the banner finishes loading take effect when it arrives. A new interstitial is requested after
 * each one closes, and also when a show is asked for before one has loaded.
 */
using System;
using UnityEngine;
using GoogleMobileAds.Api;

namespace LanbeVio
{
	public class GoogleAdsController : MonoBehaviour
	{
        // Must change.
        [Header("Release Key")]
        string publish_android_banner_id = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
        string publish_ios_banner_id = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
        string publish_android_interstitial_id = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";

        // Test
        [Space]
        [Header("Debug Key")]
        public string android_banner_id = "ca-app-pub-3940256099942544/6300978111";
        public string ios_banner_id = "ca-app-pub-3940256099942544/2934735716";
        public string android_interstitial_id = "ca-app-pub-3940256099942544/1033173712";
        public string ios_interstitial_id = "ca-app-pub-3940256099942544/4411468910";
        BannerView bannerView;
        InterstitialAd interstitialAd;
        bool m_bBannerLoaded = false;
        bool m_bBannerShowFlag = false;
        int m_nBannerX;
        int m_nBannerY;
        AdSize m_UsingAdSize;
        /// <summary>
        /// Counts outstanding ShowBannerAd calls, and the banner hides only once HideBannerAd
        /// brings this below 1.
        /// </summary>
        int m_nShowCounting = 0;
        bool m_bShowing = false;

        /// <summary>
        /// When true, both ad kinds use the test unit IDs, and when false they use the release IDs.
        /// </summary>
        bool m_Test = false; // Must change.

        // fPosScreenX : screen x
        // fPosScreenY : screen top y
        public void requestAds( AdSize adSize, float fBannerScreenX, float fBannerScreenY, bool bShowFlag = false )
        {
            m_UsingAdSize = adSize;

            // reverse scale
            float fScale = 1.0f;
            // If dpi is unknown or at most 1, the scale stays 1 and pixel values are used
            // unchanged.
            if (Screen.dpi > 1.0f)
                fScale = Screen.dpi / 160.0f;

            float fWidth = adSize.Width * fScale;
            float fHeight = adSize.Height * fScale;
            // Example: dpi 320 gives scale 2, so a 320x50 ad covers 640x100 pixels, and centre x
            // 540 gives (540 - 320) / 2 = 110.
            float fPosX = (fBannerScreenX - (fWidth / 2.0f)) / fScale;
            // Y is flipped from Unity's bottom-up screen space to a top-down origin and raised by
            // half the height. With screen height 1920 and y 100, this gives (1920 - 100 - 50) / 2
            // = 885.
            float fPosY = (Screen.height - fBannerScreenY - (fHeight / 2.0f)) / fScale;

            m_nBannerX = (int)fPosX;
            m_nBannerY = (int)fPosY;

            Debug.Log("## " + fPosX + "_" + fPosY + "_" + fBannerScreenX + "_" + fBannerScreenY);
            RequestBannerAd();
            RequestInterstitialAd();
            // OnBannerLoaded reads this flag to decide whether the new banner is shown or hidden
            // when it arrives.
            m_bBannerShowFlag = bShowFlag;
        }

        public void RequestBannerAd()
        {
            string adUnitId = string.Empty;

            if (m_Test) {
                adUnitId = android_banner_id;
            }
            else {
                adUnitId = publish_android_banner_id;
            }

            // This stays false until OnBannerLoaded, so show and hide calls made in the meantime
            // only record the wanted state.
            m_bBannerLoaded = false;
            // Uses the position computed in requestAds, so that method must run before this one.
            bannerView = new BannerView(adUnitId, m_UsingAdSize, m_nBannerX, m_nBannerY);
            AdRequest request = new AdRequest.Builder().Build();

            bannerView.OnAdLoaded += OnBannerLoaded;
            bannerView.OnAdFailedToLoad += OnBannerFailedToLoad;
            bannerView.OnAdOpening += OnBannerOpening;
            bannerView.OnAdClosed += OnBannerClosed;
            bannerView.LoadAd(request);
        }

        private void RequestInterstitialAd()
        {
            string adUnitId = string.Empty;
            if (m_Test) {
                adUnitId = android_interstitial_id;
            }
            else {
                adUnitId = publish_android_interstitial_id;
            }
            interstitialAd = new InterstitialAd(adUnitId);
            AdRequest request = new AdRequest.Builder().Build();
            // Called when an ad request has successfully loaded.
            interstitialAd.OnAdLoaded += OnInterstitialAdLoaded;
            // Called when an ad request failed to load.
            interstitialAd.OnAdFailedToLoad += OnInterstitialAdFailedToLoad;
            // Called when an ad is shown.
            interstitialAd.OnAdOpening += OnInterstitialAdOpening;
            // Called when the ad is closed.
            interstitialAd.OnAdClosed += OnInterstitialAdClosed;
            // Load the interstitial with the request.
            interstitialAd.LoadAd(request);
        }

        public void ShowBannerAd()
        {
            m_bBannerShowFlag = true;
            // Before loading finishes, only the wish to show is kept, and OnBannerLoaded calls
            // back here later.
            if (!m_bBannerLoaded)
                return;

            bannerView.Show();
            m_nShowCounting++;
            m_bShowing = true;
        }

        public void HideBannerAd()
        {
            m_bBannerShowFlag = false;
            if (!m_bBannerLoaded)
                return;

            // Example: a count of 2 drops to 1 and the banner stays up, then the next hide reaches
            // 0 and hides it.
            m_nShowCounting--;
            if (m_nShowCounting < 1)
                bannerView.Hide();
            m_bShowing = m_nShowCounting > 0;
        }

        /// <summary>
        /// Hides the banner at once, however many shows are outstanding, and resets the counter.
        /// </summary>
        public void ForceHideBannerAd()
        {
            m_bBannerShowFlag = false;
            m_bShowing = false;
            m_nShowCounting = 0;
            bannerView.Hide();
        }

        public void ShowInterstitialAd()
        {
            // With no loaded ad, nothing is shown this time: the old ad is discarded and a fresh
            // request starts for the next attempt.
            if (!interstitialAd.IsLoaded())
            {
                interstitialAd.Destroy();
                RequestInterstitialAd();
                return;
            }

            interstitialAd.Show();
        }

        // Event handlers
        // @Banner
        public void OnBannerLoaded(object sender, System.EventArgs args)
        {
            MonoBehaviour.print("$$ OnBannerLoaded() $$");
            m_bBannerLoaded = true;
            // The count restarts at zero for the new banner, so the ShowBannerAd call below leaves
            // it at 1.
            m_nShowCounting = 0;

            if (!m_bBannerShowFlag)
                bannerView.Hide();
            else
                ShowBannerAd();
        }

        public bool isShowingBanner()
        {
            return m_bShowing;
        }

        public void OnBannerFailedToLoad(object sender, System.EventArgs args)
        {
            MonoBehaviour.print("$$ OnBannerFailedToLoad() $$");
        }

        public void OnBannerClosed(object sender, System.EventArgs args)
        {
            MonoBehaviour.print("$$ OnBannerClosed() $$");
        }

        public void OnBannerOpening(object sender, System.EventArgs args)
        {
            MonoBehaviour.print("$$ OnBannerOpening() $$");
        }

        // @Interstial
        public void OnInterstitialAdClosed(object sender, EventArgs args)
        {
            MonoBehaviour.print("$$ OnInterstitialAdClosed() $$");

            // An interstitial is shown only once, so after closing it is destroyed and a new one
            // is loaded for the next ShowInterstitialAd.
            interstitialAd.Destroy();
            RequestInterstitialAd();
        }

        public void OnInterstitialAdFailedToLoad(object sender, EventArgs args)
        {
            MonoBehaviour.print("$$ OnInterstitialAdFailedToLoad() $$");
        }

        public void OnInterstitialAdLoaded(object sender, EventArgs args)
        {
            MonoBehaviour.print("$$ OnInterstitialAdLoaded() $$");
        }

        public void OnInterstitialAdOpening(object sender, EventArgs args)
        {
            MonoBehaviour.print("$$ OnInterstitialAdOpening() $$");
        }
    }
}
