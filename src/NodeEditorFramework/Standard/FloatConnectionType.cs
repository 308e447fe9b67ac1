/*
 * Value connection type carrying float values, identified as "Float" and drawn in cyan.
 */
using System;
using UnityEngine;

namespace NodeEditorFramework.Standard {
	public class FloatConnectionType : ValueConnectionType {
		public override string Identifier { get { return "Float"; } }
		public override Color Color { get { return Color.cyan; } }

		public override Type Type { get { return typeof (float); } }
	}
}
