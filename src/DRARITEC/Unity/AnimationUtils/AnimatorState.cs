/*
 * Tracks one Animator state, identified by its full-path hash, and runs the callbacks registered
 * on it: enter handlers, leave handlers, per-tick handlers and handlers bound to a normalized
 * time. AnimatorStateHandler sets AnimatorStateInfo before calling Enter, Update or Leave. Update
 * fires every timed handler whose time was crossed since the last update, and unwraps looped time
 * to do so. Equality and hashing use only FullPathHash. An optional curve turns normalized time
 * into a playback speed.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

namespace DRARITEC.Unity.AnimationUtils
{
    public class AnimatorState
    {
        /// <summary>
        /// Timed and per-tick handlers share this list; per-tick entries store time -1.
        /// </summary>
        private readonly List<Entry> _entries = new List<Entry>();
        private readonly List<Action> _enterHandlers = new List<Action>();
        private readonly List<Action> _leaveHandlers = new List<Action>();

        public AnimatorState(string fullPath, AnimationCurve curve)
        {
            FullPath = fullPath;
            SpeedCurve = curve;
            FullPathHash = Animator.StringToHash(fullPath);
            
            // AnimatorStateHandler overwrites TagHash with the live tag hash whenever it reads
            // this state from the Animator.
            TagHash = -1;
        }

        public AnimatorState(AnimatorStateInfo stateInfo)
        {
            // AnimatorStateInfo carries only hashes, so a state built from it has no readable path
            // and no speed curve.
            FullPath = "[UNKNOWN]";
            SpeedCurve = null;

            TagHash = stateInfo.tagHash;
            FullPathHash = stateInfo.fullPathHash;
        }

        public string FullPath { get; private set; }

        public int FullPathHash { get; private set; }

        public int TagHash { get; set; }

        public float LastUpdateTime { get; private set; }

        public AnimatorStateInfo AnimatorStateInfo { get; set; }

        public AnimationCurve SpeedCurve { get; private set; }

        public float Speed
        {
            // This evaluates the curve at the current normalized time: with a linear curve from 0
            // to 2, time 0.25 gives 0.5. Without a curve it returns 0.
            get { return SpeedCurve != null ? SpeedCurve.Evaluate(AnimatorStateInfo.normalizedTime) : 0; }
        }

        public void AddHandlerEveryTick(Action handler)
        {
            _entries.Add(new Entry(handler));
        }

        public void AddEnterHandler(Action handler)
        {
            _enterHandlers.Add(handler);
        }

        public void AddLeaveHandler(Action handler)
        {
            _leaveHandlers.Add(handler);
        }

        /// <summary>
        /// The time is a normalized state time. Inside one loop of 0 to 1, the handler fires once,
        /// on the Update whose step crosses that time.
        /// </summary>
        public void AddHandler(float time, Action handler)
        {
            _entries.Add(new Entry(handler, time));
        }

        public bool HasHandler(Action handler)
        {
            // Matching uses delegate equality, so a second delegate for the same method and target
            // also matches.
            return _entries.Exists(e => e.Handler == handler);
        }

        /// <summary>
        /// This removes every timed and per-tick entry that uses this handler.
        /// </summary>
        public void RemoveHandler(Action handler)
        {
            _entries.RemoveAll(e => e.Handler == handler);
        }

        public void RemoveEnterHandler(Action handler)
        {
            _enterHandlers.RemoveAll(h => h == handler);
        }

        public void RemoveLeaveHandler(Action handler)
        {
            _leaveHandlers.RemoveAll(h => h == handler);
        }

        public void Enter()
        {
            foreach (var handler in _enterHandlers)
            {
                handler();
            }
        }

        public void Update()
        {
            // The loop flag comes from the latest AnimatorStateInfo. A looping state wraps times
            // above 1, while a non-looping one compares them as they are.
            if (AnimatorStateInfo.loop)
            {
                FireStateEvents(LastUpdateTime, AnimatorStateInfo.normalizedTime);
            }
            else
            {
                FireStateEventsNoLoop(LastUpdateTime, AnimatorStateInfo.normalizedTime);
            }
            // The end time becomes the start of the next window, so each time point is crossed
            // only once.
            LastUpdateTime = AnimatorStateInfo.normalizedTime;
        }

        public void Leave()
        {
            foreach (var handler in _leaveHandlers)
            {
                handler();
            }
            // The reset makes the next entry into this state start its window from 0.
            LastUpdateTime = 0;
        }

        /// <summary>
        /// Splits a looped time window into pieces that stay within one loop. For example, start
        /// 0.8 and end 1.3 fire [0.8, 1.0) and then [0, 0.3). For start 2.9 and end 3.2, 2 is
        /// subtracted from both to give 0.9 and 1.2, which then splits into [0.9, 1.0) and [0,
        /// 0.2).
        /// </summary>
        private void FireStateEvents(float startTime, float endTime)
        {
            if (endTime <= 1.0f)
            {
                FireStateEventsNoLoop(startTime, endTime);
            }
            else if (startTime <= 1.0f)
            {
                FireStateEventsNoLoop(startTime, 1.0f);
                FireStateEvents(0, endTime - (int)endTime);
            }
            else
            {
                endTime -= (int)startTime;
                startTime -= (int)startTime;
                FireStateEvents(startTime, endTime);
            }
        }

        private void FireStateEventsNoLoop(float startTime, float endTime)
        {
            // The count is read once, so entries added by a handler during this pass are not
            // visited until the next call.
            for (int i = 0, count = _entries.Count; i < count; ++i)
            {
                var entry = _entries[i];
                // A negative time marks a per-tick entry. Any other entry fires when its time lies
                // in the half-open window [start, end): a handler at 0.5 fires on a step from 0.5
                // to 0.6, not on a step from 0.4 to 0.5.
                if (entry.NormalizedTime < 0 ||
                    (startTime <= entry.NormalizedTime && entry.NormalizedTime < endTime))
                {
                    entry.Handler();
                }
            }
        }

        /// <summary>
        /// Two states are equal when their full-path hashes match, whatever their path text or
        /// handlers.
        /// </summary>
        protected bool Equals(AnimatorState other)
        {
            return FullPathHash == other.FullPathHash;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            // The runtime types must match exactly, so a subclass instance never equals a
            // base-class instance.
            if (obj.GetType() != GetType())
            {
                return false;
            }
            return Equals((AnimatorState) obj);
        }

        public override int GetHashCode()
        {
            return FullPathHash;
        }

        public static bool operator ==(AnimatorState left, AnimatorState right)
        {
            // This resolves to the static object.Equals, which returns true when both sides are
            // null and false when only one is, and otherwise calls the override above.
            return Equals(left, right);
        }

        public static bool operator !=(AnimatorState left, AnimatorState right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// A handler plus the normalized time it fires at; the one-argument constructor stores -1,
        /// which means every tick.
        /// </summary>
        private class Entry
        {
            public Entry(Action handler)
            {
                NormalizedTime = -1;
                Handler = handler;
            }

            public Entry(Action handler, float time)
            {
                NormalizedTime = time;
                Handler = handler;
            }

            public Action Handler { get; private set; }

            public float NormalizedTime { get; private set; }
        }
    }

}
