/*
 * Central switch for categories of player input: EasyTouch touches, player movement, 3D picking of
 * scene objects, UI windows and registered on-scene blockers. SetInputTypeEnabled applies a
 * change, records it per type and raises InputChanged; IsInputTypeEnabled reads the record back.
 * OnInjected must run before any query, because it seeds every enum value with true. The All case
 * switches each channel directly but records only the All entry, so the per-type entries keep
 * their earlier values.
 */
using System;
using System.Collections.Generic;
using DRARITEC.ElreVex.Core.Input;
using DRARITEC.ElreVex.Models;
using DRARITEC.UI;
using HedgehogTeam.EasyTouch;
using UnityDI;
using UnityEngine;

namespace DRARITEC.ElreVex.Controllers
{
	public class UserInputController : IDependent
	{
		public event Action<UserInputType, bool> InputChanged;

		public bool IsSceneElementsEnabled => _isSceneElementsEnabled;

		public bool IsAllInputEnabled => _isAllInputEnabled;

		public const string EverythingLayer = "Everything";
		public const string NothingLayer = "Nothing";

		/// <summary>
		/// This mask is read from EasyTouch when the controller is constructed and restored
		/// whenever scene interaction is enabled.
		/// </summary>
		public LayerMask DefaultLayerMask = EasyTouch.instance.pickableLayers3D;

		private Dictionary<UserInputType, bool> _inputsDictionary = new Dictionary<UserInputType, bool>();
		private List<BaseOnSceneBlockerController> _onSceneBlockerControllers = new List<BaseOnSceneBlockerController>();

		private bool _isSceneElementsEnabled = true;
		private bool _isAllInputEnabled = true;

		[Dependency]
		public BaseUIController UiController { get; set; }
		[Dependency]
		public PlayerMovementInput PlayerMovementInput { get; set; }

		private void SetAllInputEnabled(bool isEnable)
		{
			_isAllInputEnabled = isEnable;

			SetTouchInputEnabled(isEnable);
			SetPlayerMovementInputEnabled(isEnable);
			SetPlayerSceneInteractionEnabled(isEnable);
			SetUiEnabled(isEnable);
			SetSceneBlockersEnabled(isEnable);
		}

		private void SetTouchInputEnabled(bool isEnable)
		{
			EasyTouch.SetEnabled(isEnable);
		}

		private void SetPlayerMovementInputEnabled(bool isEnable)
		{
			PlayerMovementInput.SetEnabled(isEnable);
		}

		private void SetPlayerSceneInteractionEnabled(bool isEnable)
		{
			if (isEnable)
			{
				EasyTouch.Set3DPickableLayer(DefaultLayerMask);
			}
			else
			{
				// Disabling scene interaction does not clear picking entirely: the mask is built
				// from the listed layer names, which include Ground, Water and Prop.
				int maskInt = LayerMask.GetMask(NothingLayer ,"Ground", "Water", "Prop");
				EasyTouch.Set3DPickableLayer(maskInt);
			}
		}

		private void SetUiEnabled(bool isEnable)
		{
			// This blocks windows that are already open, and BlockOnOpen covers windows opened
			// later.
			UiController.BlockAllWindows(!isEnable);
			UiController.BlockOnOpen = !isEnable;
		}

		/// <summary>
		/// Returns true if at least one of the five listed types is enabled; the All entry is not
		/// consulted.
		/// </summary>
		public bool IsAnyInputEnabled()
		{
			return
				IsInputTypeEnabled(UserInputType.TouchInput) ||
				IsInputTypeEnabled(UserInputType.PlayerMovementInput) ||
				IsInputTypeEnabled(UserInputType.PlayerSceneInteraction) ||
				IsInputTypeEnabled(UserInputType.Ui) ||
				IsInputTypeEnabled(UserInputType.SceneButtons);
		}

		/// <summary>
		/// Returns true as soon as any one of the five listed types is off.
		/// </summary>
		public bool IsAnyInputDisabled()
		{
			return
				!IsInputTypeEnabled(UserInputType.TouchInput) ||
				!IsInputTypeEnabled(UserInputType.PlayerMovementInput) ||
				!IsInputTypeEnabled(UserInputType.PlayerSceneInteraction) ||
				!IsInputTypeEnabled(UserInputType.Ui) ||
				!IsInputTypeEnabled(UserInputType.SceneButtons);
		}

		public bool IsInputTypeEnabled(UserInputType type)
		{
			if (type == UserInputType.All)
				return _isAllInputEnabled;

			// The indexer throws KeyNotFoundException if OnInjected has not run yet.
			return _inputsDictionary[type];
		}

		public void SetInputTypeEnabled(UserInputType type, bool isEnable)
		{
			switch (type)
			{
				case UserInputType.All:
					SetAllInputEnabled(isEnable);
					break;
				case UserInputType.TouchInput:
					SetTouchInputEnabled(isEnable);
					break;
				case UserInputType.PlayerMovementInput:
					SetPlayerMovementInputEnabled(isEnable);
					break;
				case UserInputType.PlayerSceneInteraction:
					SetPlayerSceneInteractionEnabled(isEnable);
					break;
				case UserInputType.Ui:
					SetUiEnabled(isEnable);
					break;
				case UserInputType.SceneButtons:
					SetSceneBlockersEnabled(isEnable);
					break;
			}

			// The value is recorded after the side effect, and InputChanged fires on every call,
			// even when the value does not change.
			_inputsDictionary[type] = isEnable;

			InputChanged?.Invoke(type, isEnable);
		}

		private void SetSceneBlockersEnabled(bool isEnable)
		{
			// The value is kept so that blockers created later can read it in their Awake.
			_isSceneElementsEnabled = isEnable;

			for (int i = 0; i < _onSceneBlockerControllers.Count; i++)
			{
				_onSceneBlockerControllers[i].SetSceneElementEnabled(isEnable);
			}
		}

		public void RegistrateOnSceneBlocker(BaseOnSceneBlockerController blockerController)
		{
			if (_onSceneBlockerControllers == null)
				_onSceneBlockerControllers = new List<BaseOnSceneBlockerController>();

			// A duplicate registration logs a warning and is ignored.
			if (_onSceneBlockerControllers.Contains(blockerController))
			{
				Debug.LogWarning(
					"[UserInputController]: _onSceneBlockerControllers already has element " + blockerController.gameObject.name);
				return;
			}

			_onSceneBlockerControllers.Add(blockerController);
		}

		public void UnRegistrateOnSceneBlocker(BaseOnSceneBlockerController blockerController)
		{
			if (_onSceneBlockerControllers == null || _onSceneBlockerControllers.Count == 0)
				return;

			if (_onSceneBlockerControllers.Contains(blockerController))
			{
				_onSceneBlockerControllers.Remove(blockerController);
			}
		}

		public void OnInjected()
		{
			foreach (UserInputType userInputType in Enum.GetValues(typeof(UserInputType)))
			{
				// Dictionary.Add throws on a duplicate key, so this may run only once per
				// instance.
				_inputsDictionary.Add(userInputType, true);
			}
		}
	}
}
