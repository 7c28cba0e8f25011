/*
 * Popup that shows a banner ad while it is open: the banner appears after the base Show and is
 * hidden before the base Hide.
 */
using UnityEngine;

namespace LanbeVio
{
    public class MenuPopup : Popup
    {
        public override void Show()
        {
            base.Show();

            AdsManager.Instance.m_GoogleAds.ShowBannerAd();
        }

        public override void Hide()
        {
            AdsManager.Instance.m_GoogleAds.HideBannerAd();
            base.Hide();
        }
    }
}
