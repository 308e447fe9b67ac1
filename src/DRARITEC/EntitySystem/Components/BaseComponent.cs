using UnityEngine;

namespace DRARITEC.EntitySystem.Components
{
    /// <summary>
    /// A piece of configured entity data kept in EntityDataModel.Components. ComponentGuid matches a
    /// saved component to its configured one.
    /// </summary>
    public abstract class BaseComponent : ScriptableObject
    {
        public string ComponentGuid;
        public bool DontSerialize;

        public BaseComponent Clone()
        {
            return Instantiate(this);
        }
    }
}
