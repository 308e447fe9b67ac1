/*
 * Component exposing a static AddHandler that takes a KeyCode and an Action.
 */
using System;
using UnityEngine;

namespace DRARITEC.Unity.DebugUtils {
    public class InputCapture : MonoBehaviour {
        public static void AddHandler(KeyCode k, Action a) {
        }
    }
}
