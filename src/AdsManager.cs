/*
 * Keeps one ad manager alive across scene loads. The first instance becomes the static Instance,
 * survives scene changes and caches the Google and Unity ad controllers on its own GameObject.
 */
using UnityEngine;

namespace LanbeVio
{
	public class AdsManager : MonoBehaviour
	{
		public static AdsManager Instance;
		public GoogleAdsController m_GoogleAds;
		public UnityAdsController m_UnityAds;

        void Awake()
        {
            // if the singleton hasn't been initialized yet
            if (Instance == null)
            {
                Instance = this;
                initAfterInstance();
            }
            // another instance exists, destroy this one
            else if (Instance != this)
            {
                // Any later copy, such as one loaded with another scene, removes itself, so
                // Instance keeps pointing at the first.
                MonoBehaviour.Destroy(gameObject);
            }
        }

        void initAfterInstance()
        {
            DontDestroyOnLoad(gameObject);
            m_GoogleAds = GetComponent<GoogleAdsController>();
            m_UnityAds = GetComponent<UnityAdsController>();
        }
	}
}
