/*
 * Base behaviour for scene managers that share sound control and sharing. initBase, for subclasses
 * to call, applies the sound option saved in GlobalData to the audio controller, and
 * setSoundOption keeps that stored option and the controller's flag in step. share starts a
 * coroutine that waits one frame and then opens the native share sheet with a fixed text message.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections.Generic;

namespace LanbeVio
{
	public class BaseSceneManager : MonoBehaviour
	{
        public AudioController m_AudioController;

        protected void initBase()
        {
            setSoundOption(GlobalData.Instance.SoundOption);
        }

        public void setSoundOption(bool bTF)
        {
            GlobalData.Instance.SoundOption = bTF;
            m_AudioController.m_bSound = bTF;
            // Turning sound off also stops sounds already playing, while turning it on starts
            // nothing by itself.
            if (!bTF)
                m_AudioController.stopAllSounds();
        }

        public virtual void playBackgroundSound()
        {
            Debug.Log("$$ playBackgroundSound() $$");
        }

        public void share()
        {
            StartCoroutine(cor_share());
        }

        public IEnumerator cor_share()
        {
            yield return null;

            int nMyBestScore = GlobalData.Instance.getBestScore();
            string sSubject = "Catmoney Beach Run";
            string sMessage = "$Catmoney Beach Run$\n https://play.google.com/store/apps/details?id=com.example.catmoneybeachrun";
            NativeShare.Share(sMessage, null, null, sSubject, "text/plain", true, sSubject);
        }
    }
}
