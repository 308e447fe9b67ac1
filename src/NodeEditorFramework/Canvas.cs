/*
 * Declares small enums for context, direction, connection count, drawing method and connection
 * shape; only NodeSide sets explicit values.
 */
using System;
using UnityEngine;

namespace NodeEditorFramework
{
	public enum ContextType { Node, Canvas, Toolbar }
	public enum Direction { None, In, Out }

	public enum ConnectionCount { Single, Multi, Max }
	public enum ConnectionDrawMethod { Bezier, StraightLine }
	public enum ConnectionShape { Line, Bezier }

	/// <summary>
	/// Values run from Left = 4 down to Bottom = 1, so no member equals 0 and default(NodeSide)
	/// matches none of them.
	/// </summary>
	public enum NodeSide { Left = 4, Top = 3, Right = 2, Bottom = 1 }
}
