/*
 * Groups the condition controllers built for one condition container and reports when all of them
 * are fulfilled. Init stores the container data and its knob and clears the controller list.
 * LateInit must follow: it resolves one controller per condition from the DI container, hooks its
 * fulfilled event and initialises it. Each time a child reports fulfilment, flagged controllers
 * re-check themselves, a storable child stops forwarding store requests, and if every child is
 * fulfilled the container raises ConditionFullfilled with itself. The other public methods pass
 * pause, first-pass and subscribe calls down to every child.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRARITEC.NodeQuestSystem.Data.Conditions;
using DRARITEC.NodeQuestSystem.QuestActions.Comparators.Conditions;
using NodeEditorFramework;
using UnityDI;

namespace DRARITEC.NodeQuestSystem.QuestActions.Comparators
{
    public class ContainerController : IConditionContainerCheck, IDependent
    {
        #region Dependency

         [Dependency] public Container Container { get; set; }
        #endregion

        private ConditionContainer _conditionContainer;
        private ValueConnectionKnob _valueConnectionKnob;

        /// <summary>
        /// Filled only by LateInit; Init replaces it with an empty list, so calling Init again
        /// drops earlier controllers without unhooking them.
        /// </summary>
        private List<BaseConditionController> _conditionControllers =
            new List<BaseConditionController>();

        /// <summary>
        /// Rebuilt on each access, so it reflects each controller's current IsStorable value and
        /// skips any controller that is not IStorableConditionController.
        /// </summary>
        private List<IStorableConditionController> StorableConditionControllers =>
            _conditionControllers
                .OfType<IStorableConditionController>()
                .Where(x => x.StorableCondition.IsStorable)
                .ToList();

        /// <summary>
        /// Set from outside; this class only stores it.
        /// </summary>
        public BaseQuestAction NexAction { get; set; }

        public bool IsConditionFullfilled { get; set; }

        public ConditionContainer ConditionContainer => _conditionContainer;

        public ValueConnectionKnob ValueConnectionKnob => _valueConnectionKnob;

        #region Events

        public event Action<ContainerController> ConditionFullfilled;
        public event Action ConditionStoreData;

        #endregion
        
        public void Init(ConditionContainer container,
            ValueConnectionKnob knob)
        {
            _conditionContainer = container;
            _valueConnectionKnob = knob;
            _conditionControllers = new List<BaseConditionController>();
        }

        public void LateInit(ComparatorAction action, Quest quest)
        {
            foreach (var cond in _conditionContainer.Conditions)
            {
                // The concrete controller type comes from the condition itself via
                // GetConditionController and is resolved from the injected Container, so
                // dependencies are filled before Init runs. The handler is attached before Init,
                // so a fulfilment raised during Init is still seen.
                var conditionController = (BaseConditionController) Container.Resolve(cond.GetConditionController(), null);
                _conditionControllers.Add(conditionController);
                conditionController.ConditionFullfilled += CondControllerOnConditionFullfilled;
                conditionController.Init(cond, action, quest);
            }

            foreach (var storableConditionController in StorableConditionControllers)
            {
                storableConditionController.StoreData += OnConditionStoreData;
            }
        }

        private void CondControllerOnConditionFullfilled(BaseConditionController baseConditionController)
        {
            // Any fulfilment makes every flagged controller whose IsFlagged is true re-check,
            // including controllers that are already fulfilled.
            var flaggedConditionControllers = _conditionControllers.OfType<IFlaggedConditionController>().ToList();
            var flaggedConditions = flaggedConditionControllers
                                        .Where(x => x.FlaggedCondition.IsFlagged)
                ;
            foreach (var flaggedConditionController in flaggedConditions)
            {
                flaggedConditionController.CheckFlaggedCondition();
            }

            // A fulfilled storable child stops forwarding StoreData to this container's
            // ConditionStoreData event.
            if (baseConditionController is IStorableConditionController)
            {
                var condController = baseConditionController as IStorableConditionController;
                condController.StoreData -= OnConditionStoreData;
            }

            // The container fires only when the last child is fulfilled; with two conditions, the
            // first fulfilment does nothing here and the second raises ConditionFullfilled.
            if (_conditionControllers.All(x => x.IsConditionFullfilled))
            {
                OnConditionFullfilled();
            }
        }

        public void SetConditionsPaused(bool isPaused)
        {
            for (int i = 0; i < _conditionControllers.Count; i++)
            {
                _conditionControllers[i].SetConditionPaused(isPaused);
            }
        }
        
        public void OnConditionFullfilled()
        {
            ConditionFullfilled?.Invoke(this);
        }


        public void CheckFirstPassAllConditions()
        {
            for (int i = 0; i < _conditionControllers.Count; i++)
            {
                var conController = _conditionControllers[i];
                conController.CheckFirstpassConditionState();
            }
        }

        public void SubscribeAllConditions()
        {
            for (int i = 0; i < _conditionControllers.Count; i++)
            {
                var conController = _conditionControllers[i];
                // Removing the handler before adding it keeps a single subscription per child,
                // even though LateInit already attached one and this method may be called more
                // than once.
                conController.ConditionFullfilled -= CondControllerOnConditionFullfilled;
                conController.ConditionFullfilled += CondControllerOnConditionFullfilled;
                conController.Subscribe();
            }
        }

        public void UnsubscribeAllConditions()
        {
            for (int i = 0; i < _conditionControllers.Count; i++)
            {
                var conController = _conditionControllers[i];
                // The fulfilled handler is detached before the child unsubscribes, so a fulfilment
                // raised during a child's Unsubscribe is not counted here.
                conController.ConditionFullfilled -= CondControllerOnConditionFullfilled;
                conController.Unsubscribe();
            }
        }

        public void OnConditionStoreData()
        {
            ConditionStoreData?.Invoke();
        }

        public void OnInjected()
        {
           
        }
    }
}
