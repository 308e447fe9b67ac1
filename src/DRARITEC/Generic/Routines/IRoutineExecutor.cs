/*
 * Starts a routine from a plain enumerator or from an existing routine and returns the running
 * routine, and stops a routine. A bool delegate with no parameters is declared alongside.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace DRARITEC.Generic.Routines
{
    public delegate bool Predicate();

    public interface IRoutineExecutor
    {
        IRoutine StartRoutine(IEnumerator routine);
        IRoutine StartRoutine(IRoutine cr);
        void StopRoutine(IRoutine cr);
    }
}
