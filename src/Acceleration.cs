/*
 * Serializable settings for a start value, end value and per-second increase.
 */
using UnityEngine;

namespace LanbeVio
{
    [System.Serializable]
    public class Acceleration
    {
        public float start = 35;
        public float end = 70;
        public float accelerationPerSecond = 0.5f;
    }
}
