/*
 * Shows Unity Ads rewarded videos and reports the outcome through a callback supplied by the
 * caller. Start initialises the SDK only on supported platforms. ShowRewardAd keeps the callback
 * in a field, and onRewardAdResult later invokes it with true only when the video finished.
 */
using UnityEngine;
using UnityEngine.Advertisements;

namespace LanbeVio
{
	public class UnityAdsController : MonoBehaviour
	{
        private OnResultAd m_onAdCallback;
        private string m_GameID = "YOUR_UNITY_ADS_GAME_ID";
        public string m_PlacementId = "rewardedVideo";
        bool m_Test = false; // Must change.

        void Start()
        {
            if (Advertisement.isSupported)
                Advertisement.Initialize (m_GameID, m_Test);
        }
		
        public void ShowRewardAd( OnResultAd callback )
        {
            // Only the latest callback is kept, so a second request made before the first result
            // arrives replaces the first caller.
            m_onAdCallback = callback;
            if (Advertisement.IsReady(m_PlacementId))
            {
                ShowOptions _so = new ShowOptions();
                _so.resultCallback = onRewardAdResult;
                Advertisement.Show(m_PlacementId, _so);
            }
            else
            {
                // When the placement is not ready, the caller gets false at once and no video
                // plays.
                m_onAdCallback.Invoke(false);
            }
        }

        private void onRewardAdResult(ShowResult result)
        {
            // A finished video is the only outcome reported as true, while skipped and failed both
            // report false.
            switch (result)
            {
                case ShowResult.Finished:
                    Debug.Log("Video completed - Offer a reward to the player");
                    m_onAdCallback.Invoke(true);
                    break;
                case ShowResult.Skipped:
                    Debug.LogWarning("Video was skipped - Do NOT reward the player");
                    m_onAdCallback.Invoke(false);
                    break;
                case ShowResult.Failed:
                    Debug.LogError("Video failed to show");
                    m_onAdCallback.Invoke(false);
                    break;
            }
        }
    }
}
