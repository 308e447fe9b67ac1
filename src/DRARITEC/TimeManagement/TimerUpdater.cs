/*
 * A scene object that survives scene loads and ticks the injected IRuntimeTimer every frame, which
 * is what makes scheduled actions fire.
 */
using UnityDI;
using UnityDI.SceneObjectBinding;
using UnityEngine;

namespace DRARITEC.TimeManagement
{
    public class TimerUpdater : SceneObject
    {
        [Dependency]
        public IRuntimeTimer RunTimeTimer { get; set; }

        public void Start()
        {
            DontDestroyOnLoad(this.gameObject);
        }

        public void Update()
        {
            RunTimeTimer.Update();
        }
    }
}
