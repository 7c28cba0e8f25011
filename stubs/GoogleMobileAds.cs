// Stand-in for the Google Mobile Ads service (GoogleMobileAds.Api): it fills every request, and the
// answer comes on the next frame, as from the network. Nothing is drawn: what the player would see
// is printed.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize(320, 50);

        public int Width { get; }
        public int Height { get; }

        public AdSize(int width, int height)
        {
            Width = width;
            Height = height;
        }
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class BannerView
    {
        public event EventHandler OnAdLoaded;
        public event EventHandler OnAdFailedToLoad;
        public event EventHandler OnAdOpening;
        public event EventHandler OnAdClosed;

        public BannerView(string adUnitId, AdSize adSize, int x, int y)
        {
            Console.WriteLine("[ads] banner " + adSize.Width + "x" + adSize.Height + " placed at (" + x + ", " + y + ") dp");
        }

        public void LoadAd(AdRequest request)
        {
            Engine.Later(() => OnAdLoaded?.Invoke(this, EventArgs.Empty));
        }

        public void Show()
        {
            Console.WriteLine("[ads] banner shown");
        }

        public void Hide()
        {
            Console.WriteLine("[ads] banner hidden");
        }
    }

    public class InterstitialAd
    {
        public event EventHandler OnAdLoaded;
        public event EventHandler OnAdFailedToLoad;
        public event EventHandler OnAdOpening;
        public event EventHandler OnAdClosed;
        bool m_bLoaded;
        string m_AdUnitId;

        public InterstitialAd(string adUnitId)
        {
            m_AdUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            Engine.Later(() =>
            {
                m_bLoaded = true;
                OnAdLoaded?.Invoke(this, EventArgs.Empty);
            });
        }

        public bool IsLoaded()
        {
            return m_bLoaded;
        }

        // The viewer closes the ad on the next frame.
        public void Show()
        {
            Console.WriteLine("[ads] interstitial shown, unit " + m_AdUnitId);
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            Engine.Later(() => OnAdClosed?.Invoke(this, EventArgs.Empty));
        }

        public void Destroy()
        {
            m_bLoaded = false;
        }
    }
}
