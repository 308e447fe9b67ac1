/*
 * A routine steps like an enumerator and also reports whether it has started or finished. It can
 * be broken off and exposes an exit value.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace DRARITEC.Generic.Routines
{
    public interface IRoutine : IEnumerator
    {
        bool IsStarted { get; }
        bool IsFinished { get; }

        void Break();

        object ExitValue { get; }
    }
}
