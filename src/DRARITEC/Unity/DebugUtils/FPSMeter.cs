/*
 * Component holding Inspector settings: a scale value and a low and a high frame-rate threshold,
 * each paired with a colour, red and green.
 */
using UnityEngine;

namespace DRARITEC.Unity.DebugUtils {
    public class FPSMeter: MonoBehaviour {
        [SerializeField] private float _scale = 30;
        [SerializeField] private float _minFps = 10;
        [SerializeField] private Color _minFpsColor = Color.red;
        [SerializeField] private float _maxFps = 60;
        [SerializeField] private Color _maxFpsColor = Color.green;
    }
}
