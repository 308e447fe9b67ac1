/*
 * Tracks which playable character is current and which was previous, stores that pair as JSON in
 * ZPlayerPrefs under the CurrentCharacter key, and swaps the character on the loaded location.
 * Init must run first, because ChangeChar logs an error and does nothing while the model is null.
 * SetCurrentCharacter either runs the change at once or runs it under the change-character fader,
 * and raises CurrentCharacterChanged after the change. ChangeChar records the previous id and
 * saves. In the hub scene it only relinks the camera. Elsewhere it removes the old and duplicate
 * characters, spawns the new one via EntitiesController.SetPlayerCharacter and relinks the camera.
 */
using System;
using System.Linq;
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.ElreVex.Controllers;
using DRARITEC.ElreVex.Core.Entities;
using DRARITEC.ElreVex.Models.CurrentCharacter;
using DRARITEC.ElreVex.UI;
using DRARITEC.ScenesSystem;
using UnityDI;
using UnityEngine;
using DRARITEC.ElreVex.PlayerPrefsKeys;


namespace DRARITEC.ElreVex.Core.CurrentCharacter
{
	public class CurrentCharacterController : ILeoAndTigCharController, ISaveLoadSerializer<CurCharModel>, DRARITEC.EntitySystem.Controllers.ICurrentCharacterController, ICurrentCharacterPosition, IDependent
	{
		[Dependency]
		public EntitiesController EntitiesController { get; set; }

		[Dependency]
		public UiController UiController { get; set; }

		[Dependency]
		public ScenesSystemController ScenesSystemController { get; set; }

		/// <summary>
		/// Written and read only inside SetCurrentCharacter to choose between the faded and direct
		/// paths.
		/// </summary>
		private bool _showFader;
		public event Action<EntityIDs> CurrentCharacterChanged;

		private CurCharModel _charModel;

		public EntityIDs CurrentCharacterId
		{
			// Before Init has loaded or created a model, both ids read as None.
			get { return _charModel == null ? EntityIDs.None : _charModel.CurrentCharacterId; }
		}

		public EntityIDs PreviousCharacterId
		{
			get { return _charModel == null ? EntityIDs.None : _charModel.PreviousCharacterId; }
		}

        /// <summary>
        /// In this scene ChangeChar still saves the new choice but spawns nothing and kills
        /// nothing.
        /// </summary>
        public const SceneId NonSpawnCharacterSceneId = SceneId.LOC_Hub;
		/// <summary>
		/// In this scene, existing instances of the newly selected character are not killed before
		/// the spawn.
		/// </summary>
		public const SceneId NonKillingCurCharSceneId = SceneId.LOC_Tutorial;

        public void SetCurrentCharacter(EntityIDs curChar, bool withFader = true, Vector3 localPosition = default(Vector3), Quaternion localRotation = default(Quaternion))
		{
			// Only EntitiesController is checked here; UiController and ScenesSystemController are
			// used without a null check.
			if (EntitiesController == null)
			{
				Debug.LogError("Can't get current entities controller!");
				return;
			}

			_showFader = withFader;
			if (_showFader)
			{
				// The swap happens while the fader covers the screen, and the event fires only
				// after the fader has hidden again. On the direct path below, the event fires
				// synchronously.
				UiController.ShowChangeCharFader(()=>
                {
                    ChangeChar(curChar, localPosition, localRotation);

                    Action action = () =>
                    {
                        if (CurrentCharacterChanged != null)
                        {
                            CurrentCharacterChanged(CurrentCharacterId);
                        }
                    };

                    UiController.HideChangeCharFader(action, 1f);
				}, 1f);				
			}
			else
			{
				ChangeChar(curChar, localPosition, localRotation);
				if (CurrentCharacterChanged != null)
				{
					CurrentCharacterChanged(CurrentCharacterId);
				}
			}
		}

		private void ChangeChar(EntityIDs curChar, Vector3 localPosition = default(Vector3), Quaternion localRotation = default(Quaternion))
		{
			if (_charModel == null)
			{
				Debug.LogError($"[{nameof(CurrentCharacterController)}]: _charModel is null!");
				return;
			}

			// Previous is overwritten even when the same id is chosen again, so both ids become
			// equal and the previous-character kill below is skipped.
			_charModel.PreviousCharacterId = _charModel.CurrentCharacterId;
			_charModel.CurrentCharacterId = curChar;

			// Saving before the scene check means the choice is persisted in the hub too, where no
			// character is spawned.
			Save();
            if (ScenesSystemController.GetCurrentSneneId() == NonSpawnCharacterSceneId)
			{
				EntitiesController.LinkCameraToEasyTouch();
				return;
			}			

            // The caller's pose is used only when no previous character is killed. When swapping A
            // to B with A standing at (3,0,5), B spawns at (3,0,5) with A's rotation, and
            // localPosition is ignored.
            Vector3 pos = localPosition;
            Quaternion rot = localRotation;

			if (_charModel.PreviousCharacterId != EntityIDs.None)
			{
				if (_charModel.CurrentCharacterId != _charModel.PreviousCharacterId)
				{
					var prevChar = EntitiesController.GetEntityOnLocation(_charModel.PreviousCharacterId);
                    if (prevChar != null)
                    {
                        pos = prevChar.gameObject.transform.localPosition;
                        rot = prevChar.gameObject.transform.localRotation;
                        EntitiesController.KillEntityOnLocation(prevChar.EntityId);
                    }
                    else
                    {
                        Debug.LogWarning("Can't get prev character!");
                    }
				}
			}

			// Every other active playable character on the location is removed, so only the new
			// current one remains playable.
			var activeCharCtrl = EntitiesController.LocationController.EntitiesOnLocation.OfType<PlayableCharController>().Where(x => x.Model.IsActive).Where(x=>x.EntityId!=this.CurrentCharacterId).ToList();
			foreach (var item in activeCharCtrl)
			{
				item.Kill();
			}

            #region Killing current character instances before respawn
            if (ScenesSystemController.GetCurrentSneneId() != NonKillingCurCharSceneId)
            {
		        // Instances already carrying the current id are killed whether active or not, so
		        // SetPlayerCharacter does not leave a duplicate beside the fresh one.
		        var allActiveCharCtrl = EntitiesController.LocationController.EntitiesOnLocation.OfType<PlayableCharController>().Where(x => x.EntityId == this.CurrentCharacterId).ToList();
		        foreach (var item in allActiveCharCtrl)
		        {
			        item.Kill();
		        }
            }
            #endregion

			// CurrentCharController is assigned only here, so CurrentCharTransform stays null
			// until a non-hub change has run.
			CurrentCharController = EntitiesController.SetPlayerCharacter(curChar, pos, rot);
			//Подвязка камеры на текущего перса			
			EntitiesController.LinkCameraToEasyTouch();
		}

		/// <summary>
		/// Load leaves the model untouched when nothing is stored. In that case a None/None model
		/// is created and saved at once, so later loads find data.
		/// </summary>
		public void Init()
		{
			Load();

			if (_charModel == null)
			{
				_charModel = new CurCharModel()
				{
					CurrentCharacterId = EntityIDs.None,
					PreviousCharacterId = EntityIDs.None
				};

				Save();
			}
		}


		#region SCENE_OBJECT

		public PlayableCharController CurrentCharController { get; private set; }

		public Transform CurrentCharTransform
		{
			get
			{
				if (CurrentCharController == null)
				{
					return null;
				}

				return CurrentCharController.gameObject.transform;
			}
		}

		public void OnInjected()
		{
		}

		#endregion

		#region ISaveLoadSerializer_INTERFACES
		public PlayerPrefKey SaveLoadKey { get { return PlayerPrefKey.CurrentCharacter; } }

		/// <summary>
		/// Writes the whole model and flushes prefs immediately; onComplete is invoked
		/// synchronously afterwards.
		/// </summary>
		public void Save(Action onComplete = null)
		{
			string serializedController = Serialize();
			PlayerPrefsKeys.ZPlayerPrefs.SetString(SaveLoadKey, serializedController);
			ZPlayerPrefs.Save();
			if (onComplete != null)
				onComplete();
		}

		/// <summary>
		/// A missing or empty entry only logs a warning and keeps the current model; onComplete
		/// runs in either case.
		/// </summary>
		public void Load(Action onComplete = null)
		{
			string serializedController = PlayerPrefsKeys.ZPlayerPrefs.GetString(SaveLoadKey);
			if (string.IsNullOrEmpty(serializedController))
			{
				Debug.LogWarning($"[{nameof(CurrentCharacterController)}]: Serialized CharModel is empty!");
			}
			else
			{
				_charModel = Unserialize(serializedController);
			}
            if (onComplete != null)
                onComplete();
		}

		public string Serialize()
		{
			string result = JsonSerializer.Serialize(_charModel);
			return result;
		}

		public CurCharModel Unserialize(string json)
		{
			var model = JsonSerializer.Unserialize<CurCharModel>(json);
			return model;
		}
		#endregion		
	}
}
