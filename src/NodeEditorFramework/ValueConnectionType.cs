using System;
using UnityEngine;

namespace NodeEditorFramework
{
    /// <summary>
    /// A kind of value that knobs carry, named by Identifier (the knobs' styleID).
    /// </summary>
    public abstract class ValueConnectionType
    {
        public abstract string Identifier { get; }
        public virtual Color Color => Color.white;
        public virtual Type Type => typeof(object);
    }
}
