/*
 * Declares a wrapper extending UnityDI's IDependent. Its subscribe and unsubscribe calls each take
 * an EntityInteractedCondition, and OnEntityInteracted receives an EntityFullModel.
 */
using DRARITEC.EntitySystem.Models;
using DRARITEC.NodeQuestSystem.Data.Conditions;
using UnityDI;

namespace DRARITEC.NodeQuestSystem.Extensions
{
    public interface IEntityInteractionWrapper : IDependent
    {
        public void OnSubscribe(EntityInteractedCondition entityInteractedCondition);
        public void OnUnsubscribe(EntityInteractedCondition entityInteractedCondition);

        public void OnEntityInteracted(EntityFullModel fullModel);
    }
}
