using UnityEngine;

namespace LanbeVio
{
    public class AudioController : MonoBehaviour
    {
        public bool m_bSound;

        public void stopAllSounds()
        {
            foreach (AudioSource source in GetComponents<AudioSource>())
                source.Stop();
        }
    }
}
