/*
 * Replaces a placeholder object with an instance of its prefab. This happens in Awake, or earlier
 * when a static Find helper reaches the placeholder. The instance is created at the placeholder's
 * transform and takes its name, parent and local layout; it is announced with an OnInstantiate
 * message, and then the placeholder is destroyed. The Find helpers return the instance in place of
 * the placeholder, so callers get the real object.
 */
using System;
using System.Linq;
using DRARITEC.Unity.Extensions;
using UnityEngine;

/// <summary>
/// Prefab loader on awake.
/// </summary>
namespace DRARITEC.Unity.PrefabUtils
{
	public class PrefabRef : MonoBehaviour
	{
		public GameObject prefab;

		public bool dontChangeParent;

		public bool usePrefabPosition = false;

		/// <summary>
		/// Set before instantiating, so that Awake does not create a second instance after a Find
		/// helper already made one.
		/// </summary>
		bool _instantiated;

		public static GameObject Find(string name)
		{
			var go = GameObject.Find(name);
			if (go == null) return null;

			if (go.GetComponent<PrefabRef>() != null)
				return go.GetComponent<PrefabRef>().Instantiate();

			return go;
		}

		public static GameObject FindChild(GameObject root, string name)
		{
			var tr = root.transform.Find(name);
			if (tr == null) return null;

			if (tr.gameObject.GetComponent<PrefabRef>() != null)
				return tr.gameObject.GetComponent<PrefabRef>().Instantiate();

			return tr.gameObject;
		}

		public static T FindComponentInChildren<T>(GameObject root) where T : Component
		{
			GameObject go = GameObjectUtils.FindObjects(root, o => o.HasComponent<T>()).FirstOrDefault();
			if (go != null)
			{
				return go.GetComponent<T>();
			}

			// No live object has T, so look for placeholders whose prefab carries T and
			// instantiate the first one found.
			go = GameObjectUtils.FindObjects(root, o => o.GetComponents<PrefabRef>().Any(x => x.prefab != null && x.prefab.HasComponent<T>())).FirstOrDefault();
			if (go != null)
			{
				var prefab = go.GetComponents<PrefabRef>().FirstOrDefault(x => x.prefab.HasComponent<T>()).Instantiate();
				return prefab.GetComponent<T>();
			}

			return null;
		}

		void Awake()
		{
			if (!_instantiated)
				Instantiate();
		}

		GameObject Instantiate()
		{
			_instantiated = true;

			GameObject result = null;

			try
			{
				result = CreateInstance();

				if (SetupInstance(result))
				{
					gameObject.SendMessage("OnInstantiate", result, SendMessageOptions.DontRequireReceiver);
					Debug.Log("<color=#FF9090>Prefab '" + name + "' instantiated</color>");
				}
			}
			catch (Exception e)
			{
				// Errors are only logged. The placeholder is still destroyed below, and null is
				// returned.
				Debug.LogError(e.Message+" : "+this.name);
			}

			// ReSharper disable ObjectCreationAsStatement
			// need to destroy placeholder anyway
			DestroyImmediate(gameObject);
			// ReSharper restore ObjectCreationAsStatement

			return result;
		}

		protected virtual GameObject CreateInstance()
		{
			var result = Instantiate (prefab, transform.position, transform.rotation);
			if (result == null)
			{
				Debug.LogError(gameObject.GetPath() + " : can't create instance!");
			}
			return result;
		}

		bool SetupInstance(GameObject go)
		{
			if (go != null)
			{
				if (!dontChangeParent)
				{
					go.transform.Reparent(transform.parent);
				}
				go.name = gameObject.name;
				if (this.usePrefabPosition == false)
				{
					// UI objects copy anchors, pivot and offsets so the instance fills the same
					// rect; other objects copy only their local position.
					if ((transform is RectTransform) && (go.transform is RectTransform))
					{
						CopyRectTransformValues ((RectTransform)transform, (RectTransform)go.transform);
					}
					else
					{
						go.transform.localPosition = transform.localPosition;
					}
					go.transform.localRotation = transform.localRotation;
				}
				// Scale is reset to one even when usePrefabPosition keeps the prefab's own
				// position and rotation.
				go.transform.localScale = Vector3.one;
				
				return true;
			}

			return false;
		}

		static void CopyRectTransformValues(RectTransform source, RectTransform destination)
		{
			// Pivot and anchors are set first because offsets and anchored positions are measured
			// against them.
			destination.pivot = source.pivot;
			destination.anchorMax = source.anchorMax;
			destination.anchorMin = source.anchorMin;
			destination.offsetMax = source.offsetMax;
			destination.offsetMin = source.offsetMin;
			destination.anchoredPosition = source.anchoredPosition;
			destination.anchoredPosition3D = source.anchoredPosition3D;
		}
	}
}
