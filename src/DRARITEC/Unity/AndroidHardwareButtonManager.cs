/*
 * Polls Input each frame for the Escape, Home and Menu keys going down, and raises BackButtonDown,
 * HomeButtonDown or MenuButtonDown to match. OnInjected does nothing.
 */
using System;
using UnityDI;
using UnityDI.SceneObjectBinding;
using UnityEngine;

namespace DRARITEC.Unity
{
    public class AndroidHardwareButtonManager : SceneObject, IDependent
    {
        public event Action BackButtonDown;
        public event Action HomeButtonDown;
        public event Action MenuButtonDown;

        private const KeyCode BackButtonKey = KeyCode.Escape;
        private const KeyCode HomeButtonKey = KeyCode.Home;
        private const KeyCode MenuButtonKey = KeyCode.Menu;

        public void OnInjected()
        {
        }

        private void Update()
        {
            // An event is raised only if it has subscribers. If several of these keys go down on
            // the same frame, each one fires, in the order back, home, menu.
            if(Input.GetKeyDown(BackButtonKey) && BackButtonDown != null)
                BackButtonDown();
            if(Input.GetKeyDown(HomeButtonKey) && HomeButtonDown != null)
                HomeButtonDown();
            if(Input.GetKeyDown(MenuButtonKey) && MenuButtonDown != null)
                MenuButtonDown();
        }
    }
}
