using UnityEngine;

namespace NodeEditorFramework
{
    /// <summary>
    /// Declares a ValueConnectionKnob; the type name is the knob's styleID. Inputs take one
    /// connection and outputs many unless a count is given.
    /// </summary>
    public class ValueConnectionKnobAttribute : ConnectionKnobAttribute
    {
        public ValueConnectionKnobAttribute(string name, Direction direction, string type)
            : this(name, direction, type, direction == Direction.In ? ConnectionCount.Single : ConnectionCount.Multi)
        {
        }

        public ValueConnectionKnobAttribute(string name, Direction direction, string type, NodeSide nodeSide, float nodeSidePos = 0)
            : this(name, direction, type, direction == Direction.In ? ConnectionCount.Single : ConnectionCount.Multi, nodeSide, nodeSidePos)
        {
        }

        public ValueConnectionKnobAttribute(string name, Direction direction, string type, ConnectionCount maxCount, NodeSide nodeSide = NodeSide.Right, float nodeSidePos = 0)
            : base(name, direction, type, maxCount, nodeSide, nodeSidePos)
        {
        }

        protected override ConnectionKnob NewKnob()
        {
            return ScriptableObject.CreateInstance<ValueConnectionKnob>();
        }
    }
}
