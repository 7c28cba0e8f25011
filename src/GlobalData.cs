using UnityEngine;

namespace LanbeVio
{
    /// <summary>
    /// The game's one store of settings, kept in PlayerPrefs so it is the same across scene loads.
    /// </summary>
    public class GlobalData
    {
        public static readonly GlobalData Instance = new GlobalData();

        // Sound is on when nothing was stored.
        public bool SoundOption
        {
            get { return PlayerPrefs.GetInt("SoundOption", 1) == 1; }
            set { PlayerPrefs.SetInt("SoundOption", value ? 1 : 0); }
        }

        public int getBestScore()
        {
            return PlayerPrefs.GetInt("BestScore", 0);
        }
    }
}
