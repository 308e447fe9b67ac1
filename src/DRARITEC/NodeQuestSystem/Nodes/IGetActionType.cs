/*
 * Declares one parameterless method that returns a System.Type.
 */
using System;

namespace DRARITEC.NodeQuestSystem.Nodes
{
    public interface IGetActionType
    {
        public Type GetActionType();
    }
}
