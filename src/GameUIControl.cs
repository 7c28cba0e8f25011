/*
 * Scene-wide UI controller for the play screen that other code reaches through the static
 * Instance. It exposes the play panel, looks up popups by type, and writes the coin and distance
 * counters as formatted text. It holds no state beyond its inspector references.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LanbeVio
{
    public class GameUIControl : BaseUIControl
    {
        /// <summary>
        /// Set in Awake, so it stays null until this component has awoken; anything reading it
        /// earlier gets null.
        /// </summary>
        static public GameUIControl Instance = null;

        [Space]
        [Header("Panel")]
        public RectTransform m_PlayPanel;

        [Space]
        [Header("Popup")]
        public Popup m_ContinuePopup;
        public Popup m_StageResultPopup;
        public Popup m_BestScoreResultPopup;
        public Popup m_MenuPopup; 


        [Space]
        public RectTransform m_CoinUI;
        public Text m_CoinText;
        public Text m_DistanceText;
        public RectTransform m_rtAdsPosition;

        private void Awake()
        {
            Instance = this;
        }


        public void ShowPanel(PanelType type)
        {
            // Only GAME is handled; any other type leaves the panels as they are.
            switch (type)
            {
                case PanelType.GAME:
                    m_PlayPanel.gameObject.SetActive(true);
                    break;
            }
        }

        public Popup GetPopup(PopupType type)
        {
            Popup findPopup = null;
            switch (type)
            {
                case PopupType.STAGE_RESULT:
                    findPopup = m_StageResultPopup;
                    break;
                case PopupType.CONTINUE:
                    findPopup = m_ContinuePopup;
                    break;
                case PopupType.BEST_RESULT:
                    findPopup = m_BestScoreResultPopup;
                    break;
                // Other types leave findPopup null, so callers must check the result before using
                // it.
                default:
                    break;
            }
            return findPopup;
        }

        public void SetCoinValue(int nCount)
        {
            // N0 adds group separators and drops decimals, for example 12345 shows as 12,345 in a
            // culture that groups with commas.
            m_CoinText.text = nCount.ToString("N0");
        }

        public void SetDistanceValue(int nDistance)
        {
            m_DistanceText.text = nDistance.ToString("N0");
        }
    }
}
