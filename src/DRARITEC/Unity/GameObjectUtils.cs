using System;
using System.Collections.Generic;
using UnityEngine;

namespace DRARITEC.Unity
{
	public static class GameObjectUtils
	{
		/// <summary>
		/// The root and its descendants, depth first, that satisfy the predicate.
		/// </summary>
		public static IEnumerable<GameObject> FindObjects(GameObject root, Func<GameObject, bool> predicate)
		{
			if (predicate(root))
			{
				yield return root;
			}
			for (var i = 0; i < root.transform.childCount; i++)
			{
				foreach (var found in FindObjects(root.transform.GetChild(i).gameObject, predicate))
				{
					yield return found;
				}
			}
		}
	}
}
