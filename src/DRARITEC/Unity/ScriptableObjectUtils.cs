using UnityEngine;

namespace DRARITEC.Unity
{
	/// <summary>
	/// ScriptableObject utiliy class.
	/// </summary>
	public static class ScriptableObjectUtils
	{
		/// <summary>
		/// Loads from asset.
		/// </summary>
		/// <typeparam name="T">ScriptableObject type.</typeparam>
		/// <param name="assetPath">Asset path.</param>
		public static T LoadFromAsset<T>(string assetPath) where T : ScriptableObject
		{
			return null;
        }

		/// <summary>
		/// Loads from resource.
		/// </summary>
		/// <typeparam name="T">ScriptableObject type.</typeparam>
		/// <param name="resourcePath">Resource path.</param>
		public static T LoadFromResource<T>(string resourcePath) where T : ScriptableObject
		{
			var asset = Resources.Load<T>(resourcePath);
			// HideAndDontSave hides the asset from the hierarchy, keeps it from being saved and
			// keeps Resources.UnloadUnusedAssets from freeing it.
			asset.hideFlags = HideFlags.HideAndDontSave;
			return asset;
		}
	}
}
