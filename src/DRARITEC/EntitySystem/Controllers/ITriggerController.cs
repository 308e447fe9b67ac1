/*
 * Lists the entity controllers that are inside the trigger.
 */
using System.Collections.Generic;
using DRARITEC.EntitySystem.States;

namespace DRARITEC.EntitySystem.Controllers
{
    public interface ITriggerController
    {
        List<BaseEntityController> EntitiesInTrigger { get; }
    }
}  
