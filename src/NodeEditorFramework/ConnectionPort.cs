using System.Collections.Generic;
using UnityEngine;

namespace NodeEditorFramework
{
    /// <summary>
    /// One end of connections, owned by its node (body). A connection is listed on both ports.
    /// </summary>
    public class ConnectionPort : ScriptableObject
    {
        public Node body;
        public Direction direction = Direction.None;
        public string styleID;
        public ConnectionCount maxConnectionCount = ConnectionCount.Multi;
        public List<ConnectionPort> connections = new List<ConnectionPort>();

        public bool connected()
        {
            return connections.Count > 0;
        }

        public ConnectionPort connection(int index)
        {
            if (index < 0 || index >= connections.Count)
                return null;
            return connections[index];
        }

        public virtual bool CanApplyConnection(ConnectionPort port)
        {
            if (port == null || port == this || (port.body == body && body != null) || connections.Contains(port))
                return false;
            if (direction == port.direction && direction != Direction.None)
                return false;
            return styleID == port.styleID || string.IsNullOrEmpty(styleID) || string.IsNullOrEmpty(port.styleID);
        }

        /// <summary>
        /// Connects both ports. A port that takes a single connection drops its old one first.
        /// Returns false, changing nothing, when the ports do not fit.
        /// </summary>
        public bool ApplyConnection(ConnectionPort port)
        {
            if (!CanApplyConnection(port))
                return false;
            if (maxConnectionCount == ConnectionCount.Single)
                ClearConnections();
            if (port.maxConnectionCount == ConnectionCount.Single)
                port.ClearConnections();
            connections.Add(port);
            port.connections.Add(this);
            return true;
        }

        public void RemoveConnection(ConnectionPort port)
        {
            connections.Remove(port);
            port.connections.Remove(this);
        }

        public void ClearConnections()
        {
            while (connections.Count > 0)
                RemoveConnection(connections[0]);
        }
    }
}
