using UnityEngine;
using GoogleMobileAds.Api;

namespace LanbeVio
{
    /// <summary>
    /// The game scene's manager: on Start it restores the sound setting, starts the music, shows the
    /// play panel and requests the banner at the HUD's ad position.
    /// </summary>
    public class GameSceneManager : BaseSceneManager
    {
        void Start()
        {
            initBase();
            playBackgroundSound();
            GameUIControl.Instance.ShowPanel(PanelType.GAME);
            Vector3 adsPosition = GameUIControl.Instance.m_rtAdsPosition.position;
            AdsManager.Instance.m_GoogleAds.requestAds(AdSize.Banner, adsPosition.x, adsPosition.y);
        }
    }
}
