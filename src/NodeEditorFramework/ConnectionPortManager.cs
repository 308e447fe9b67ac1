using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using NodeEditorFramework.Utilities;

namespace NodeEditorFramework
{
    /// <summary>
    /// Finds a node's ports: the fields declared with a ConnectionKnobAttribute, then the dynamic ones.
    /// </summary>
    public static class ConnectionPortManager
    {
        /// <summary>
        /// Creates the knob of every declared knob field that is still empty.
        /// </summary>
        public static void UpdateConnectionPorts(Node node)
        {
            foreach (FieldInfo field in ReflectionUtility.getFieldsOfType(node.GetType(), typeof(ConnectionPort)))
            {
                var attribute = field.GetCustomAttribute<ConnectionKnobAttribute>();
                if (attribute != null && (ConnectionPort)field.GetValue(node) == null)
                    field.SetValue(node, attribute.CreateKnob(node));
            }
            UpdatePortLists(node);
        }

        /// <summary>
        /// Rebuilds connectionPorts and connectionKnobs. Every port is tied to the node, a declared knob
        /// takes the properties of its declaration, and a connection listed on one port only is added
        /// to the other.
        /// </summary>
        public static void UpdatePortLists(Node node)
        {
            var ports = new List<ConnectionPort>();
            foreach (FieldInfo field in ReflectionUtility.getFieldsOfType(node.GetType(), typeof(ConnectionPort)))
            {
                var port = (ConnectionPort)field.GetValue(node);
                var attribute = field.GetCustomAttribute<ConnectionKnobAttribute>();
                if (port == null)
                    continue;
                if (attribute != null && port is ConnectionKnob knob)
                    attribute.UpdateProperties(knob);
                ports.Add(port);
            }
            ports.AddRange(node.dynamicConnectionPorts.Where(port => port != null));
            foreach (ConnectionPort port in ports)
            {
                port.body = node;
                port.connections.RemoveAll(other => other == null);
                foreach (ConnectionPort other in port.connections.Where(other => !other.connections.Contains(port)))
                    other.connections.Add(port);
            }
            node.connectionPorts = ports;
            node.connectionKnobs = ports.OfType<ConnectionKnob>().ToList();
        }
    }
}
