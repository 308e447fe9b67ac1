// Stands in for Unity's Animator. There are no clips, layers or transitions: parameters are kept by
// hash and read back (a trigger stays set until reset), Play enters a state by name or hash at the
// next update, and a state lasts StateLength seconds of game time at speed 1, its normalizedTime
// growing past 1 as it repeats. The StateMachineBehaviours of its controller (the stand-in's own,
// attached through AddBehaviour) sit on every state: OnStateExit and OnStateEnter when a state is
// entered, OnStateUpdate each frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        private const float StateLength = 1f;

        [NonSerialized] private List<StateMachineBehaviour> _behaviours = new List<StateMachineBehaviour>();
        [NonSerialized] private Dictionary<int, float> _parameters = new Dictionary<int, float>();
        [NonSerialized] private int _stateHash;
        [NonSerialized] private int? _pendingHash;
        [NonSerialized] private float _stateTime;

        public float speed { get; set; } = 1f;

        public bool applyRootMotion { get; set; }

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

        public T[] GetBehaviours<T>() where T : StateMachineBehaviour => _behaviours.OfType<T>().ToArray();

        public void AddBehaviour(StateMachineBehaviour behaviour)
        {
            _behaviours.Add(behaviour);
        }

        private void Update()
        {
            if (_pendingHash.HasValue)
            {
                var previous = GetCurrentAnimatorStateInfo(0);
                foreach (var behaviour in _behaviours.ToArray())
                {
                    behaviour.OnStateExit(this, previous, 0);
                }
                _stateHash = _pendingHash.Value;
                _pendingHash = null;
                foreach (var behaviour in _behaviours.ToArray())
                {
                    behaviour.OnStateEnter(this, GetCurrentAnimatorStateInfo(0), 0);
                }
            }
            else
            {
                _stateTime += Time.deltaTime * speed;
            }
            foreach (var behaviour in _behaviours.ToArray())
            {
                behaviour.OnStateUpdate(this, GetCurrentAnimatorStateInfo(0), 0);
            }
        }
    }
}
