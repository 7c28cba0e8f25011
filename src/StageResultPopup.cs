/*
 * Shows a result popup whose best-score and score texts count up from zero, one after the other,
 * with an optional banner ad while it is open. Show stores the scores, the ad flag and the close
 * callback before calling base.Show. OnEnable starts the count-up from the stored scores. iTween
 * then calls onUpdate1 and onUpdate2 by name with the tweened value.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

namespace LanbeVio
{
	public class StageResultPopup : Popup 
	{
        public Text m_TextBest;
        public Text m_TextScore;


        private int m_nBestScore = 0;
        private int m_nScore = 0;
        private bool m_bAD = false;


        private void OnEnable()
        {
            initUIData();

            playUpdateValue();
        }

        private void initUIData()
        {                       
            if (m_TextBest != null)
            {
                m_TextBest.text = "0";
            }
            if (m_TextScore != null)
            {
                m_TextScore.text = "0";
            }


        }

        public void Show(int nBestScore,int nScore, bool bAD,ButtonHandler onEventHide)
        {
            m_nBestScore = nBestScore;
            m_nScore = nScore;
            m_bAD = bAD;

            this.ButtonHandler_OK = onEventHide;
            
            base.Show();

            if(m_bAD)
                AdsManager.Instance.m_GoogleAds.ShowBannerAd();
        }


        public override void Hide()
        {


            // Stops running tweens so the update callbacks stop writing to the texts once the
            // popup closes.
            StopAllCoroutines();
            iTween.Stop(this.gameObject);

            if (m_bAD)
                AdsManager.Instance.m_GoogleAds.HideBannerAd();

            ButtonHandler_OK();

            base.Hide();

        }

        private void playUpdateValue()
        {
            float delay = 0;
            Hashtable ht = new Hashtable();


            if(m_TextBest != null)
            {               
                ht.Add("ignoretimescale", true);
                ht.Add("time", 1.0f);
                ht.Add("from", 0);
                ht.Add("to", m_nBestScore);
                ht.Add("onupdate", "onUpdate1");

                // Delays the score tween by one second so it starts after the best-score count
                // ends. Without a best text, the delay stays 0 and the score counts at once.
                delay += 1f;
                iTween.ValueTo(this.gameObject, ht);
            }

            if (m_TextScore != null)
            {
                // Clearing the table drops the best-score keys, so the second tween gets only its
                // own settings.
                ht.Clear();
                ht.Add("ignoretimescale", true);
                ht.Add("delay",delay);
                ht.Add("time", 1.0f);
                ht.Add("from", 0);
                ht.Add("to", m_nScore);
                ht.Add("onupdate", "onUpdate2");

                iTween.ValueTo(this.gameObject, ht);
            }       

        }


        private void onUpdate1(float fValue)
        {
            // The cast truncates the value, and N0 adds group separators. For example, 12345.7
            // shows as "12,345" under en-US.
            int n = (int)fValue;
            m_TextBest.text = n.ToString("N0");
        }

        private void onUpdate2(float fValue)
        {
            int n = (int)fValue;
            m_TextScore.text = n.ToString("N0");           
        }      

    }
}
