/*
 * Pairs a display string with a System.Type for a canvas; both public fields are null by default.
 */
using System;
using UnityEngine;

namespace NodeEditorFramework
{
	public struct NodeCanvasTypeData
	{
		public string DisplayString;
		public Type CanvasType;
	}
}
