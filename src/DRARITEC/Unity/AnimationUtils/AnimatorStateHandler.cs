/*
 * Watches an Animator and turns changes of state on each layer into callbacks. States are cached
 * by full-path hash, and each is created when a handler is first registered for it or when it is
 * first seen playing. On every Update, each layer's current state, plus its next state during a
 * transition, is compared with the states from the previous call. States that were dropped get
 * their tagged and own leave handlers, and new states get their enter handlers. OnTransitionBegin
 * is raised if anything entered, and then timed handlers advance. Nothing here schedules Update;
 * the owner must call it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using DRARITEC.Generic.Monads;
using UnityEngine;

namespace DRARITEC.Unity.AnimationUtils
{
    public class AnimatorStateHandler
    {
        /// <summary>
        /// The key is Animator.StringToHash of the full path, which is the same value the Animator
        /// reports as fullPathHash.
        /// </summary>
        private readonly Dictionary<int, AnimatorState> _states = new Dictionary<int, AnimatorState>();
        /// <summary>
        /// A local copy of the bool parameters written through the indexer.
        /// </summary>
        private readonly Dictionary<string, bool> _flags = new Dictionary<string, bool>();
        private readonly List<TaggedHandler> _taggedEnterHandlers = new List<TaggedHandler>();
        private readonly List<TaggedHandler> _taggedLeaveHandlers = new List<TaggedHandler>();

        private readonly Animator _animator;
        private readonly bool _updateSpeedFromCurves;

        /// <summary>
        /// For each layer, the states active on the previous Update: the current state, plus the
        /// next one if a transition was running.
        /// </summary>
        private Dictionary<int, List<AnimatorState>> _lastStates = new Dictionary<int, List<AnimatorState>>();

        public AnimatorStateHandler(Animator animator, List<SpeedCurveParameters> curves = null)
        {
            _animator = animator;
            if (curves != null)
            {
                // A duplicate AnimationName makes Dictionary.Add throw. Passing any list, even an
                // empty one, turns on speed control from curves.
                curves.ForEach(c=>_states.Add(Animator.StringToHash(c.AnimationName), new AnimatorState(c.AnimationName, c.Curve)));
                _updateSpeedFromCurves = true;
            }
        }

        public Animator Animator
        {
            get { return _animator; }
        }

        public event System.Action<Animator, int> OnTransitionBegin;

        public bool this[string flagName]
        {
            get
            {
                bool value;
                // The getter returns only the last value set through this indexer, or false if
                // none was set, and never reads the Animator.
                return _flags.TryGetValue(flagName, out value) && value;
            }
            set
            {
                _flags[flagName] = value;
                _animator.SetBool(flagName, value);
            }
        }

        /// <summary>
        /// The tag is hashed once here. On entry to any state whose tag hash matches, its handlers
        /// run in registration order, before that state's own enter handlers.
        /// </summary>
        public void AddTaggedEnterHandler(string tag, Action handler)
        {
            _taggedEnterHandlers.Add(new TaggedHandler(tag, handler));
        }

        public void AddTaggedLeaveHandler(string tag, Action handler)
        {
            _taggedLeaveHandlers.Add(new TaggedHandler(tag, handler));
        }

        public void AddHandlerEveryTick(string fullPath, Action handler)
        {
            // Registering for a path not seen yet creates its state without a curve, so the
            // handler is ready before the Animator ever reaches that state.
            var hash = Animator.StringToHash(fullPath);
            if (!_states.ContainsKey(hash))
            {
                _states.Add(hash, new AnimatorState(fullPath, null));
            }
            _states[hash].AddHandlerEveryTick(handler);
        }

        public void AddEnterHandler(string fullPath, Action handler)
        {
            var hash = Animator.StringToHash(fullPath);
            if (!_states.ContainsKey(hash))
            {
                _states.Add(hash, new AnimatorState(fullPath, null));
            }
            _states[hash].AddEnterHandler(handler);
        }

        public void AddLeaveHandler(string fullPath, Action handler)
        {
            var hash = Animator.StringToHash(fullPath);
            if (!_states.ContainsKey(hash))
            {
                _states.Add(hash, new AnimatorState(fullPath, null));
            }
            _states[hash].AddLeaveHandler(handler);
        }

        public void AddHandler(string fullPath, Action handler, float normalizedTime)
        {
            var hash = Animator.StringToHash(fullPath);
            if (!_states.ContainsKey(hash))
            {
                _states.Add(hash, new AnimatorState(fullPath, null));
            }
            _states[hash].AddHandler(normalizedTime, handler);
        }

        public bool HasHandler(string fullPath, Action handler)
        {
            var hash = Animator.StringToHash(fullPath);
            AnimatorState state;
            // Returns false, without creating anything, when the path is unknown.
            return _states.TryGetValue(hash, out state) && state.HasHandler(handler);
        }

        public void RemoveHandler(string fullPath, Action handler)
        {
            var hash = Animator.StringToHash(fullPath);
            // The indexer throws KeyNotFoundException when no handler was ever registered for this
            // path and the state was never seen playing.
            _states[hash].RemoveHandler(handler);
        }

        public void RemoveEnterHandler(string fullPath, Action handler)
        {
            var hash = Animator.StringToHash(fullPath);
            _states[hash].RemoveEnterHandler(handler);
        }

        public void RemoveLeaveHandler(string fullPath, Action handler)
        {
            var hash = Animator.StringToHash(fullPath);
            _states[hash].RemoveLeaveHandler(handler);
        }

        public void Update()
        {
            // This uses Unity's null comparison, so a destroyed Animator also ends the update
            // early.
            if (_animator == null)
            {
                return;
            }
            for (int layer = 0; layer < _animator.layerCount; layer++)
            {
                var currentState = GetCurrentAnimatorState(layer);
                var nextState = GetNextAnimatorState(layer);
                // At most two states per layer, current first; during a transition the next state
                // follows.
                var currentStates = new List<AnimatorState>(2) { currentState };
                if (nextState != null)
                {
                    currentStates.Add(nextState);
                    // During a transition the next state's curve sets the speed; otherwise the
                    // current state's curve does.
                    UpdateSpeed(nextState);
                }
                else
                {
                    UpdateSpeed(currentState);
                }

                if (!_lastStates.ContainsKey(layer))
                {
                    _lastStates[layer] = new List<AnimatorState>(0);
                }

                foreach (var animatorState in _lastStates[layer])
                {
                    // Contains uses AnimatorState.Equals, which compares full-path hashes.
                    if (currentStates.Contains(animatorState))
                    {
                        continue;
                    }
                    // Tagged leave handlers run before the state's own Leave, which also resets
                    // its time to 0.
                    _taggedLeaveHandlers.Where(h => h.TagHash == animatorState.TagHash)
                        .ForEach(h => h.Handler());
                    animatorState.Leave();
                }

                bool transition = false;
                foreach (var animatorState in currentStates)
                {
                    // Example: in a transition from A to B, the last states are [A] and the
                    // current ones [A, B], so only B enters. When the transition ends, the current
                    // states are [B] and A leaves.
                    if (_lastStates[layer].Contains(animatorState))
                    {
                        continue;
                    }
                    _taggedEnterHandlers.Where(h => h.TagHash == animatorState.TagHash)
                        .ForEach(h => h.Handler());
                    animatorState.Enter();
                    transition = true;
                }

                // Raised at most once per layer per call, after every enter on that layer and
                // before timed handlers advance.
                if (transition && OnTransitionBegin != null)
                {
                    OnTransitionBegin(_animator, layer);
                }

                // Leaves and enters run before timed handlers, so a state entered on this call
                // starts its time window from 0.
                foreach (var animatorState in currentStates)
                {
                    animatorState.Update();
                }

                // The list replaces the previous one, so the next call compares against exactly
                // these states.
                _lastStates[layer] = currentStates;
            }
        }

        private AnimatorState GetCurrentAnimatorState(int layer)
        {
            var stateInfo = _animator.GetCurrentAnimatorStateInfo(layer);
            AnimatorState animatorState;
            // A known state gets the fresh info and tag hash. An unknown state is built from the
            // info and cached, so it is tracked like the others from then on.
            if (_states.TryGetValue(stateInfo.fullPathHash, out animatorState))
            {
                animatorState.AnimatorStateInfo = stateInfo;
                animatorState.TagHash = stateInfo.tagHash;
                return animatorState;
            }
            else
            {
                var state = new AnimatorState(stateInfo);
                _states.Add(stateInfo.fullPathHash, state);
                return state;
            }
        }

        private AnimatorState GetNextAnimatorState(int layer)
        {
            if (!_animator.IsInTransition(layer))
                return null;
            var stateInfo = _animator.GetNextAnimatorStateInfo(layer);
	        AnimatorState animatorState;
            if (_states.TryGetValue(stateInfo.fullPathHash, out animatorState))
            {
                animatorState.AnimatorStateInfo = stateInfo;
                animatorState.TagHash = stateInfo.tagHash;
                return animatorState;
            }
            else
            {
                // A next state that is not cached yet is not added here. It stays untracked, and
                // plays no part in setting speed, until it becomes the current state.
                return null;
            }

        }

        private void UpdateSpeed(AnimatorState state)
        {
            if (_updateSpeedFromCurves)
            {
                // The speed comes from the chosen state's curve at its normalized time, and is 0
                // for a state without a curve.
                _animator.speed = state.Speed;
            }
        }

       
        private float GetDecimalFraction(float floatValue)
        {
            //This function works only with: floatValue > 0
            if (floatValue > 1.0f)
            {
                return floatValue - (int)floatValue;
            }

            return floatValue;
        }

        /// <summary>
        /// Stores the tag as a hash so it can be compared directly with the tag hash the Animator
        /// reports for a state.
        /// </summary>
        private class TaggedHandler
        {
            public TaggedHandler(string tag, Action handler)
            {
                Handler = handler;
                TagHash = Animator.StringToHash(tag);
            }

            public int TagHash { get; private set; }

            public Action Handler { get; private set; }
        }
    }

    /// <summary>
    /// Inspector pair of a state name and a speed curve. The name is hashed with StringToHash and
    /// looked up against the Animator's fullPathHash, so it has to be the state's full path.
    /// </summary>
    [Serializable]
    public class SpeedCurveParameters
    {
        [SerializeField]
        public string AnimationName;
        [SerializeField]
        public AnimationCurve Curve;

        public SpeedCurveParameters()
        {
            
        }

        public SpeedCurveParameters(string animationName, AnimationCurve curve)
        {
            AnimationName = animationName;
            Curve = curve;
        }
    }
}
