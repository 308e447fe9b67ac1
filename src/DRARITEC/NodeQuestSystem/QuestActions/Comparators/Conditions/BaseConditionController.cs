/*
 * Base for the condition controllers used by comparators. It stores the comparator and quest a
 * condition belongs to, tracks pause and subscription flags, and raises ConditionFullfilled with
 * itself as the argument. Subclasses set IsConditionFullfilled and call OnConditionFullfilled.
 * Subscribe and Unsubscribe here only flip IsConditionSubscribed, so overrides call them and add
 * their own event wiring.
 */
using System;
using DRARITEC.NodeQuestSystem.Data.Conditions;
using UnityDI;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.QuestActions.Comparators.Conditions
{
    public abstract class BaseConditionController : IConditionCheck, IDependent
    {
        public bool IsPaused { get; private set; }

        public ComparatorAction LinkedComparator { get; private set; }

        public Quest LinkedQuest { get; private set; }

        public abstract Condition BaseCondition { get; }

        /// <summary>
        /// The condition argument is not stored here; typed subclasses cast it and keep it.
        /// </summary>
        public virtual void Init(Condition condition, ComparatorAction linkedComparator, Quest linkedQuest)
        {
            LinkedComparator = linkedComparator;
            LinkedQuest = linkedQuest;
        }

        public virtual void CheckFirstpassConditionState()
        {
            
        }
        
        #region IConditionCheck

        public virtual void Unsubscribe()
        {
            IsConditionSubscribed = false;
        }
        
        public virtual void Subscribe()
        {
            IsConditionSubscribed = true;
        }

        public event Action<BaseConditionController> ConditionFullfilled;

        public bool IsConditionFullfilled { get; protected set; }

        /// <summary>
        /// With no subscribers, the notification is dropped.
        /// </summary>
        public void OnConditionFullfilled()
        {
            if (ConditionFullfilled != null)
            {
                ConditionFullfilled(this);
            }
        }
        
        /// <summary>
        /// Only sets the flag; subclasses check IsPaused in their event handlers and ignore events
        /// while it is set.
        /// </summary>
        public virtual void SetConditionPaused(bool isPaused)
        {
            IsPaused = isPaused;
        }
        #endregion

        public bool IsConditionSubscribed { get; private set; }

        #region IDependent

        public void OnInjected()
        {
            
        }

        #endregion

        
    }
}
