/*
 * Raises AnimationTimeEvent once per playback loop of the animator state it is attached to, when
 * playback passes a configured point in the clip. The loop counter restarts each time the state is
 * entered.
 */
using System;
using UnityEngine;

namespace DRARITEC.EntitySystem.Extensions
{
    /// <summary>
    /// Класс, которые добавляется в аниматор и вызывает эвент, если заданное время анимации достигнуто
    /// </summary>
    public class AnimationTimeEventBehaviour : StateMachineBehaviour
    {
        public event Action<AnimationTimeEventBehaviour> AnimationTimeEvent;

        [Header("Время эвента в секундах")] [SerializeField]
        private float _inputTime = 0;

        private int _nextTriggerLoop = 0;

        [Header("Имя (Id)")] [SerializeField] private string _animatorBehaviourId = string.Empty;
        public string AnimatorBehaviourId => _animatorBehaviourId;

        [Tooltip("Время от 0 до 1")] [SerializeField]
        private bool _isNormalized = true;

        public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            base.OnStateUpdate(animator, stateInfo, layerIndex);
            // Seconds are turned into a fraction of the clip; for example, 0.5 s on a 2 s state
            // gives 0.25.
            float normDuration = _isNormalized ? _inputTime : _inputTime / stateInfo.length;

            // normalizedTime goes past 1 on each loop, so a fraction of 0.25 fires at 0.25, 1.25,
            // 2.25 and so on; the counter moves on after each event so that one loop never fires
            // twice.
            if (stateInfo.normalizedTime >= _nextTriggerLoop + normDuration)
            {
                AnimationTimeEvent?.Invoke(this);
                _nextTriggerLoop++;
            }
        }

        public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            base.OnStateEnter(animator, stateInfo, layerIndex);
            _nextTriggerLoop = 0;
        }
    }
}
