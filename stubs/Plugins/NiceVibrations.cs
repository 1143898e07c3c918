// Stand-in for Nice Vibrations' demo manager (MoreMountains.NiceVibrations): a device without a vibrator logs each impact.
using UnityEngine;

namespace MoreMountains.NiceVibrations
{
    public class NiceVibrationsDemoManager : MonoBehaviour
    {
        public static NiceVibrationsDemoManager instance;

        void Awake()
        {
            instance = this;
        }

        public void TriggerHeavyImpact()
        {
            Debug.Log("Vibrate heavy");
        }

        public void TriggerLightImpact()
        {
            Debug.Log("Vibrate light");
        }
    }
}
