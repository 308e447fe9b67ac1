/*
 * One named state of an entity, with its initial-state flag and the type name and asset path of
 * its state script.
 */
using System;
using UnityEngine;

namespace DRARITEC.EntitySystem
{
    [Serializable]
    public class EntityStatePair
    {
        public string State;
        public bool IsInitialState;
        public string ScriptTypeStr;
        public string ScriptAssetPath;

        /// <summary>
        /// A count of 3 gives the placeholder name NewState3.
        /// </summary>
        public EntityStatePair(int count)
        {
            State = "NewState" + count;
        }
    }
}
