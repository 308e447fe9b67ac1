// Stands in for UnityEngine.Coroutine: a running coroutine, stepped by the player loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class Coroutine : YieldInstruction
    {
        private readonly Stack<IEnumerator> _stack = new Stack<IEnumerator>();
        private Coroutine _waitCoroutine;
        private AsyncOperation _waitOperation;
        private float _resumeTime;
        private int _steppedFrame = -1;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            Owner = owner;
            Routine = routine;
            MethodName = methodName;
            _stack.Push(routine);
        }

        internal MonoBehaviour Owner { get; }

        internal IEnumerator Routine { get; }

        internal string MethodName { get; }

        internal bool Done { get; private set; }

        internal bool AtEndOfFrame { get; private set; }

        internal bool Ready => !Done && _steppedFrame != Time.frameCount && (_waitCoroutine == null || _waitCoroutine.Done)
            && (_waitOperation == null || _waitOperation.isDone) && Time.time >= _resumeTime;

        internal void Stop() => Done = true;

        internal void Step()
        {
            _steppedFrame = Time.frameCount;
            _waitCoroutine = null;
            _waitOperation = null;
            AtEndOfFrame = false;
            while (!Done)
            {
                IEnumerator top = _stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    Done = true;
                    return;
                }
                if (!moved)
                {
                    _stack.Pop();
                    if (_stack.Count == 0)
                    {
                        Done = true;
                        foreach (Coroutine waiting in PlayerLoop.Coroutines.Where(c => c._waitCoroutine == this).ToArray())
                        {
                            waiting.Step();
                        }
                    }
                    continue;
                }
                switch (top.Current)
                {
                    case IEnumerator nested:
                        _stack.Push(nested);
                        continue;
                    case Coroutine other:
                        _waitCoroutine = other;
                        return;
                    case AsyncOperation operation:
                        _waitOperation = operation;
                        return;
                    case WaitForSeconds wait:
                        _resumeTime = Time.time + wait.Seconds;
                        return;
                    case WaitForEndOfFrame _:
                        AtEndOfFrame = true;
                        return;
                    // Any other yielded value waits one frame here, WaitForFixedUpdate included,
                    // which Unity resumes only after the next physics step.
                    default:
                        return;
                }
            }
        }
    }
}
