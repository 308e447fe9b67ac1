using System;
using System.Collections.Generic;
using UnityEngine;

namespace NodeEditorFramework
{
    /// <summary>
    /// A node of a canvas. Its ports are ScriptableObjects: static ones sit in fields declared with a
    /// ConnectionKnobAttribute, dynamic ones in dynamicConnectionPorts.
    /// </summary>
    public abstract class Node : ScriptableObject
    {
        public NodeCanvas canvas;
        public Color backgroundColor = Color.white;
        public List<ConnectionPort> dynamicConnectionPorts = new List<ConnectionPort>();

        [SerializeField]
        private string _nodeGuid;

        [NonSerialized]
        public List<ConnectionPort> connectionPorts = new List<ConnectionPort>();
        [NonSerialized]
        public List<ConnectionKnob> connectionKnobs = new List<ConnectionKnob>();

        public abstract string GetID { get; }
        public virtual string Title => GetID;
        public virtual string HelpUrl => string.Empty;
        public virtual string Tooltip => string.Empty;
        public virtual Vector2 MinSize => new Vector2(100, 50);
        public virtual Vector2 DefaultSize => new Vector2(200, 100);
        public virtual bool AutoLayout => false;
        public virtual bool AllowRecursion => false;
        public virtual bool ForceRefreshScriptableObjects => false;

        public string NodeGuid
        {
            get
            {
                if (string.IsNullOrEmpty(_nodeGuid))
                    _nodeGuid = Guid.NewGuid().ToString();
                return _nodeGuid;
            }
        }

        /// <summary>
        /// Creates a node of the given type on the canvas, with its declared knobs, and makes that
        /// canvas the current one, as the editor does when a node is added.
        /// </summary>
        public static T Create<T>(NodeCanvas hostCanvas) where T : Node
        {
            NodeEditor.curNodeCanvas = hostCanvas;
            T node = CreateInstance<T>();
            node.canvas = hostCanvas;
            ConnectionPortManager.UpdateConnectionPorts(node);
            node.OnCreate();
            hostCanvas.nodes.Add(node);
            return node;
        }

        /// <summary>
        /// A node read from a canvas asset gets its port lists here, its ports already read.
        /// </summary>
        private void Awake()
        {
            ConnectionPortManager.UpdatePortLists(this);
        }

        public virtual void NodeGUI()
        {
        }

        public virtual bool Calculate()
        {
            return true;
        }

        protected virtual void OnCreate()
        {
        }

        protected virtual void OnEnable()
        {
        }

        public virtual void Refresh()
        {
        }

        public virtual void CopyParams(Node node)
        {
        }

        protected internal virtual void OnDelete()
        {
        }

        public virtual ScriptableObject[] GetScriptableObjects()
        {
            return new ScriptableObject[0];
        }

        protected internal virtual void CopyScriptableObjects(Func<ScriptableObject, ScriptableObject> replaceSO)
        {
        }

        public ConnectionKnob CreateConnectionKnob(ConnectionKnobAttribute specificationAttribute)
        {
            ConnectionKnob knob = specificationAttribute.CreateKnob(this);
            dynamicConnectionPorts.Add(knob);
            ConnectionPortManager.UpdatePortLists(this);
            return knob;
        }

        public void DeleteConnectionPort(ConnectionPort port)
        {
            port.ClearConnections();
            dynamicConnectionPorts.Remove(port);
            ConnectionPortManager.UpdatePortLists(this);
            DestroyImmediate(port, true);
        }
    }
}
