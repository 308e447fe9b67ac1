/*
 * Keeps two instantiated sound groups for the active sound language: one for the current scene and
 * one global group. Both change paths first collect the bundle folders that match the language and
 * either the current scene or the global id, and hand that list to the bundle manager. Only in the
 * manager's completion callback are old instances destroyed and new prefabs instantiated. The
 * model list is loaded lazily from Resources. SoundGroupCreated fires after each successful
 * instantiation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DarkTonic.MasterAudio;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.ElreVex.BundleSystem;
using DRARITEC.ScenesSystem;
using UnityDI;
using UnityEngine;
using UnityUi.Localization;
using Object = UnityEngine.Object;

namespace DRARITEC.ElreVex.SoundLocalization
{
	public class SoundLocalizationManager : IDependent
	{
		[Dependency]
		public ILocationController LocationController { get; set; }
		[Dependency]
		public ILeoTigBundleManager BundleManager { get; set; }

		private MasterAudio _masterAudio;
		private SoundLocalizationModelKeeper _localizationModelKeeper;

		public event Action SoundGroupCreated;

		public DynamicSoundGroupCreator CurrentSoundGroup { get; private set; }
		public DynamicSoundGroupCreator GlobalSoundGroup { get; private set; }
		
		/// <summary>
		/// Models with SceneId.None are shared by every scene and make up the global group.
		/// </summary>
		private const SceneId GlobalSoundGroupId = SceneId.None;

		/// <summary>
		/// The keeper is loaded on first read and cached. If the load yields null, the next read
		/// tries again.
		/// </summary>
		public SoundLocalizationModelKeeper LocalizationModelKeeper
		{
			get
			{
				if (_localizationModelKeeper == null)
					_localizationModelKeeper = LoadKeeper();
				return _localizationModelKeeper;
			}
		}

		public static SoundLocalizationModelKeeper LoadKeeper()
		{
			return Resources.Load<SoundLocalizationModelKeeper>("SoundLocalization/SoundLocalizationModelKeeper");
		}

		public void OnInjected()
		{
		}

		/// <summary>
		/// Suppose the language matches, the current scene is A, and the models are (A, X), (None,
		/// X) and (B, Y). Then the bundle list is [X], with the duplicate X skipped. If the list
		/// ends up empty, the method logs an error and returns without calling onCompleted, so no
		/// group is created.
		/// </summary>
		private void PrepareBeforeSoundChanged(bool canDownload, Action onCompleted)
		{
			var bundles = new List<string>();
			foreach (var model in LocalizationModelKeeper.LocalizationModels)
			{
				if (model.Language != Localization.SoundLanguage)
					continue;
				
				if (model.SceneId != LocationController.CurrentSceneId && model.SceneId != GlobalSoundGroupId)
					continue;
			
				if(!bundles.Contains(model.BundleFolder))
					bundles.Add(model.BundleFolder);
			}

			if (bundles.Count == 0)
			{
				Debug.LogError("[SoundLocalizationManager] no bundles for preparing");
				return;
			}
			
			BundleManager.BeforeSoundChanging(bundles, canDownload, onCompleted);
		}
		
		public void OnLocationChanged(SceneId sceneId)
		{
			// Downloads are not allowed here. The global group is only created when none exists
			// yet, so it carries over across location changes.
			PrepareBeforeSoundChanged(false, () =>
			{
				CreateSoundGroup(sceneId);
				if (GlobalSoundGroup == null)
				{
					CreateGlobalSoundGroup();
				}
			});
		}

		public void OnSoundLocalizationChanged()
		{
			// Downloads are allowed here. Both groups are rebuilt, because the existing instances
			// belong to the old language.
			PrepareBeforeSoundChanged(true, () =>
			{
				if (GlobalSoundGroup != null)
					Object.Destroy(GlobalSoundGroup.gameObject);
				
				CreateSoundGroup(LocationController.CurrentSceneId);
				CreateGlobalSoundGroup();
			});
		}

		/// <summary>
		/// Returns the first model matching both language and scene, or null with an error if there
		/// is none. The prefab is fetched from the model's bundle folder and path.
		/// </summary>
		public DynamicSoundGroupCreator GetSoundGroup(SceneId sceneId, string language)
		{
			var localizationModel = LocalizationModelKeeper.LocalizationModels
				.FirstOrDefault(x => x.Language == language && x.SceneId == sceneId);
			
			if (localizationModel == null)
			{
				Debug.LogError($"[SoundLocalizationManager] Can't find Sound Group for lang: {language} and sceneId: {sceneId}");
				return null;
			}
			
			return BundleManager.GetSoundPrefab(localizationModel.BundleFolder, localizationModel.DynamicSoundGroupPath).GetComponent<DynamicSoundGroupCreator>();
		}

		private void CreateSoundGroup(SceneId sceneId)
		{
			// The old instance is destroyed even when no replacement prefab is found below.
			if (CurrentSoundGroup != null)
				Object.Destroy(CurrentSoundGroup.gameObject);

			var prefab = GetSoundGroup(sceneId, Localization.SoundLanguage); 
			if (prefab == null)
			{
				Debug.LogError($"[SoundLocalizationManager] SoundGroup is null. Scene [{sceneId}]; lang [{Localization.SoundLanguage}]");
				return;
			}
			CurrentSoundGroup = Object.Instantiate(prefab);
			
			if (SoundGroupCreated != null)
				SoundGroupCreated();
		}

		private void CreateGlobalSoundGroup()
		{
			if (GlobalSoundGroup != null)
				Object.Destroy(GlobalSoundGroup.gameObject);

			var prefab = GetSoundGroup(SceneId.None, Localization.SoundLanguage); 
			if (prefab == null)
			{
				Debug.LogError($"GlobalSoundGroup prefab for language {Localization.SoundLanguage} is null");
				return;
			}
			GlobalSoundGroup = Object.Instantiate(prefab);
			
			if (SoundGroupCreated != null)
				SoundGroupCreated();
		}

		public void EnableDucking(bool state)
		{
			// MasterAudio is searched for in the scene on first use and cached. If none exists,
			// the call does nothing and the next call searches again.
			if (_masterAudio == null)
			{
				_masterAudio = Object.FindObjectOfType<MasterAudio>();
				if (_masterAudio == null)
					return;
			}

			_masterAudio.enableMusicDucking = state;
		}
	}
}
