using System;
using UnityEngine;

namespace NodeEditorFramework
{
    /// <summary>
    /// Declares a knob: on a node field it makes a static knob, passed to Node.CreateConnectionKnob
    /// a dynamic one.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class ConnectionKnobAttribute : Attribute
    {
        public string Name;
        public Direction Direction;
        public string StyleID;
        public ConnectionCount MaxConnectionCount;
        public NodeSide NodeSide;
        public float NodeSidePos;

        public ConnectionKnobAttribute(string name, Direction direction, string styleID, ConnectionCount maxCount, NodeSide nodeSide = NodeSide.Right, float nodeSidePos = 0)
        {
            Name = name;
            Direction = direction;
            StyleID = styleID;
            MaxConnectionCount = maxCount;
            NodeSide = nodeSide;
            NodeSidePos = nodeSidePos;
        }

        /// <summary>
        /// Subclasses override this to create a knob subtype. CreateKnob then fills in its common
        /// fields.
        /// </summary>
        protected virtual ConnectionKnob NewKnob()
        {
            return ScriptableObject.CreateInstance<ConnectionKnob>();
        }

        public ConnectionKnob CreateKnob(Node body)
        {
            ConnectionKnob knob = NewKnob();
            knob.name = Name;
            knob.body = body;
            // Uses the same assignments as refreshing an existing knob, so new and updated knobs
            // stay in step.
            UpdateProperties(knob);
            return knob;
        }

        /// <summary>
        /// Overwrites direction, style, count, side and position, but leaves the name and body as
        /// they are.
        /// </summary>
        public void UpdateProperties(ConnectionKnob knob)
        {
            knob.direction = Direction;
            knob.styleID = StyleID;
            knob.maxConnectionCount = MaxConnectionCount;
            knob.side = NodeSide;
            knob.sidePosition = NodeSidePos;
        }
    }
}
