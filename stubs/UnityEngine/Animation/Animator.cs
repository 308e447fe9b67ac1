// Stands in for Unity's Animator. There are no clips or layers: parameters are kept by hash and read
// back (a trigger stays set until a state of the controller takes it), Play enters a state by name or
// hash at the next update, as does a controller state's trigger or the end of the state before it, and
// a state lasts StateLength seconds of game time at speed 1, its normalizedTime growing past 1 as it
// repeats. Each animator gets its own copies of its controller states' StateMachineBehaviours, which
// hear of their own state only: OnStateExit and OnStateEnter when it is left and entered,
// OnStateUpdate each frame in it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        private const float StateLength = 1f;

        [NonSerialized] private List<(int state, StateMachineBehaviour behaviour)> _behaviours;
        [NonSerialized] private Dictionary<int, float> _parameters = new Dictionary<int, float>();
        [NonSerialized] private int _stateHash;
        [NonSerialized] private int? _pendingHash;
        [NonSerialized] private float _stateTime;

        public float speed { get; set; } = 1f;

        public bool applyRootMotion { get; set; }

        public RuntimeAnimatorController runtimeAnimatorController { get; set; }

        public int layerCount => 1;

        public Vector3 deltaPosition => Vector3.zero;

        public Quaternion rootRotation => transform.rotation;

        public static int StringToHash(string name)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in Encoding.UTF8.GetBytes(name))
            {
                crc ^= b;
                for (int i = 0; i < 8; i++)
                {
                    crc = (crc >> 1) ^ (0xEDB88320 & (uint)-(int)(crc & 1));
                }
            }
            return (int)~crc;
        }

        public void SetBool(string name, bool value) => SetBool(StringToHash(name), value);

        public void SetBool(int id, bool value) => _parameters[id] = value ? 1f : 0f;

        public bool GetBool(string name) => GetBool(StringToHash(name));

        public bool GetBool(int id) => GetFloat(id) != 0f;

        public void SetTrigger(string name) => SetBool(StringToHash(name), true);

        public void SetTrigger(int id) => SetBool(id, true);

        public void SetInteger(string name, int value) => SetInteger(StringToHash(name), value);

        public void SetInteger(int id, int value) => _parameters[id] = value;

        public void SetFloat(string name, float value) => SetFloat(StringToHash(name), value);

        public void SetFloat(int id, float value) => _parameters[id] = value;

        public float GetFloat(string name) => GetFloat(StringToHash(name));

        public float GetFloat(int id) => _parameters.TryGetValue(id, out float value) ? value : 0f;

        public void Play(string stateName, int layer = -1, float normalizedTime = 0f)
            => Play(StringToHash(stateName), layer, normalizedTime);

        public void Play(int stateNameHash, int layer = -1, float normalizedTime = 0f)
        {
            _pendingHash = stateNameHash;
            _stateTime = normalizedTime * StateLength;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
            => new AnimatorStateInfo(_stateHash, _stateTime / StateLength, StateLength);

        public AnimatorStateInfo GetNextAnimatorStateInfo(int layerIndex) => default(AnimatorStateInfo);

        public bool IsInTransition(int layerIndex) => false;

        public void ApplyBuiltinRootMotion()
        {
        }

        public T[] GetBehaviours<T>() where T : StateMachineBehaviour => Behaviours.Select(b => b.behaviour).OfType<T>().ToArray();

        private AnimatorControllerState[] States => runtimeAnimatorController?.states ?? new AnimatorControllerState[0];

        private List<(int state, StateMachineBehaviour behaviour)> Behaviours => _behaviours ??= States
            .SelectMany(s => s.behaviours.Select(b => (StringToHash(s.name), Instantiate(b)))).ToList();

        private StateMachineBehaviour[] BehavioursOf(int stateHash)
            => Behaviours.Where(b => b.state == stateHash).Select(b => b.behaviour).ToArray();

        private void Update()
        {
            var current = States.FirstOrDefault(s => StringToHash(s.name) == _stateHash);
            var triggered = States.FirstOrDefault(s => s.trigger.Length > 0 && GetBool(s.trigger));
            if (triggered != null)
            {
                SetBool(triggered.trigger, false);
                Play(triggered.name);
            }
            else if (current != null && current.next.Length > 0 && _stateTime >= StateLength)
            {
                Play(current.next);
            }
            if (_pendingHash.HasValue)
            {
                var previous = GetCurrentAnimatorStateInfo(0);
                foreach (var behaviour in BehavioursOf(_stateHash))
                {
                    behaviour.OnStateExit(this, previous, 0);
                }
                _stateHash = _pendingHash.Value;
                _pendingHash = null;
                foreach (var behaviour in BehavioursOf(_stateHash))
                {
                    behaviour.OnStateEnter(this, GetCurrentAnimatorStateInfo(0), 0);
                }
            }
            else
            {
                _stateTime += Time.deltaTime * speed;
            }
            foreach (var behaviour in BehavioursOf(_stateHash))
            {
                behaviour.OnStateUpdate(this, GetCurrentAnimatorStateInfo(0), 0);
            }
        }
    }
}
