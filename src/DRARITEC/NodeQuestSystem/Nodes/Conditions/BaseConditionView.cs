/*
 * Abstract base for the editor view of one quest condition. Init stores the condition, and
 * subclasses draw it and delete it. ButtonDelPress raises DeleteConditionView with this view so
 * whoever subscribed can remove it.
 */
using System;
using DRARITEC.NodeQuestSystem.Data.Conditions;

namespace DRARITEC.NodeQuestSystem.Nodes.Conditions
{
    public abstract class BaseConditionView
    {
        public Condition BaseCondition;

        public abstract string ConditionName { get; }
        public abstract string ConditionTooltip { get; }
        public abstract string HelpUrl { get; }

        public event Action<BaseConditionView> DeleteConditionView;

        public virtual void Refresh()
        {
            
        }

        public abstract void DrawCondition();

        public void ButtonDelPress()
        {
            DeleteConditionView?.Invoke(this);
        }

        public abstract void DeleteConditionObject();
        
        public virtual void Init(Condition condition)
        {
            BaseCondition = condition;
        }

        public abstract void OnEnable();
    }
}
