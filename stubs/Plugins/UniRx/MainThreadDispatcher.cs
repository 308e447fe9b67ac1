// Stands in for UniRx's MainThreadDispatcher: a hidden object kept across scenes whose Update runs the queued
// main-thread work and on which the observable coroutines run.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UniRx
{
    public class MainThreadDispatcher : MonoBehaviour
    {
        private static MainThreadDispatcher _instance;
        private readonly List<(double due, long order, Action action)> _queue = new List<(double, long, Action)>();
        private long _nextOrder;

        static MainThreadDispatcher()
        {
            PlayerLoop.Resetting += () => _instance = null;
        }

        internal static MainThreadDispatcher Instance
        {
            get
            {
                if (_instance == null)
                {
                    var go = new GameObject("MainThreadDispatcher");
                    DontDestroyOnLoad(go);
                    _instance = go.AddComponent<MainThreadDispatcher>();
                }
                return _instance;
            }
        }

        internal void Enqueue(double due, Action action) => _queue.Add((due, _nextOrder++, action));

        // Runs what is due, in order of due time then of queueing; work queued meanwhile waits for the next frame.
        private void Update()
        {
            long limit = _nextOrder;
            while (true)
            {
                int next = -1;
                for (int i = 0; i < _queue.Count; i++)
                {
                    var item = _queue[i];
                    if (item.order < limit && item.due <= Time.time
                        && (next < 0 || item.due < _queue[next].due || (item.due == _queue[next].due && item.order < _queue[next].order)))
                    {
                        next = i;
                    }
                }
                if (next < 0)
                {
                    return;
                }
                Action action = _queue[next].action;
                _queue.RemoveAt(next);
                Run(action);
            }
        }

        // Like the engine with a failing callback: the exception is logged and the loop goes on.
        internal static void Run(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }
    }
}
