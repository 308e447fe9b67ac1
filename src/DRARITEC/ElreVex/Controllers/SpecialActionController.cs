/*
 * A trigger sphere offers a special action tied to Model.CharacterId while its hint is shown and
 * the playable character stands inside it. A click calls StartSpecialAction. If the character
 * inside is the required one, the action runs at once. Otherwise the character selection window
 * opens, either to switch to an owned character or to buy one that has not been purchased. The
 * window, purchase-screen and current-character callbacks add and remove each other's
 * subscriptions, and OnCurrentCharacterChanged calls StartSpecialAction again once the required
 * character becomes current.
 */
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Components;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.EntitySystem.Models;
using DRARITEC.ElreVex.Models;
using DRARITEC.ElreVex.Purchasing;
using DRARITEC.ElreVex.Stats;
using DRARITEC.ElreVex.UI;
using DRARITEC.ElreVex.UI.GameHUD;
using DRARITEC.ElreVex.Views;
using DRARITEC.UI;
using System.Linq;
using UnityDI;
using UnityEngine;

namespace DRARITEC.ElreVex.Controllers
{
	[RequireComponent(typeof(SphereCollider))]
	[RequireComponent(typeof(Rigidbody))]
	[RequireComponent(typeof(SpecialActionView))]
	public class SpecialActionController : EntityController<SpecialActionModel>
	{
		[Dependency]
		public UserInputController UserInputController { get; set; }

		[Dependency]
		public InAppPurchaseController InAppPurchaseController { get; set; }

		[Dependency]
		public IapStatsCollector IapStatsCollector { get; set; }

		[Dependency]
		public ICurrentCharacterController CurrentCharacterController { get; set; }

		[Dependency]
		public UiController UiController { get; set; }

		/// <summary>
		/// SetUserInputEnabled reads this: when it is true, enabling input is skipped.
		/// </summary>
		public bool IsFirstPartSpecialAction => _isFirstPartSpecialAction;
		public GameObject SpecialActionAnchor => _specialActionAnchor;

		[SerializeField]
		private GameObject _specialActionAnchor;

		[SerializeField]
		private bool _isFirstPartSpecialAction;

		private SelectCharacterWindow _selectCharacterWindow;

		private SpecialActionView _view;
		/// <summary>
		/// OnTriggerStay sets this to the playable character inside the sphere and OnTriggerExit
		/// clears it. StartSpecialAction compares its entity id with Model.CharacterId.
		/// </summary>
		private BaseEntityController _charEntityController;
		private SphereCollider _collider;

		private bool _isHintVisible;
		private AdditionalIconComponent _additionalIcon;
		private EntityDataModel _charModel;

		public override void Awake()
		{
			base.Awake();

			_collider = GetComponent<SphereCollider>();
			_view = GetComponent<SpecialActionView>();
			_view.SpecialActionClick += OnSpecialActionClick;

			// When a specific character is required, its data model and additional icon are looked
			// up here. If either lookup fails, an error is logged and Awake returns before the
			// radius and collider steps below.
			if (Model.CharacterId != EntityIDs.None)
			{
				_charModel = EntitySystemTools.GetDataModelById(Model.CharacterId);
				if (_charModel == null)
				{
					Debug.LogErrorFormat("[SpecialActionController]: Can't get model for ID {0}", Model.CharacterId);
					return;
				}

				_additionalIcon =
					(AdditionalIconComponent) _charModel.Components.FirstOrDefault(x => x is AdditionalIconComponent);
				if (_additionalIcon == null || _additionalIcon.AdditionnalIconSprite == null)
				{
					Debug.LogErrorFormat("[SpecialActionController]: Entity {0} don't have Additional Icon!", Model.CharacterId);
					return;
				}
			}

			if (Model != null)
				_collider.radius = Model.ColliderRadius;

			// The collider stays off, so no trigger callbacks arrive until SetHintVisible(true) is
			// called.
			_collider.enabled = false;
		}

		public override void Init(EntityDataModel dataModel, bool fromEditor = false)
		{
			if (Model == null)
				Model = new SpecialActionModel();

			Model.InitModel(dataModel);

			base.Init(dataModel, fromEditor);
		}

		public override void Init(EntityFullModel serializedModel)
		{
			// This direct cast throws InvalidCastException if the serialized model is not a
			// SpecialActionModel.
			Model = (SpecialActionModel) serializedModel;

			base.Init(serializedModel);
		}

		public void SetHintVisible(bool isVisible)
		{
			// The view is given the additional icon sprite, or the character's ordinary Icon when
			// that sprite is missing.
			if (isVisible && Model.CharacterId != EntityIDs.None)
			{
				if (_additionalIcon == null || _additionalIcon.AdditionnalIconSprite == null)
				{
					_view.Init(_charModel.Icon);
				}
				else
				{
					_view.Init(_additionalIcon.AdditionnalIconSprite);
				}
			}

			_isHintVisible = isVisible;
			// Trigger events only arrive while the hint is visible. Hiding the hint also hides the
			// view's hint straight away, even with the character still inside.
			_collider.enabled = isVisible;

			if (!_isHintVisible)
				_view.SetHintVisible(false);
		}

		/// <summary>
		/// Disabling always turns off all input. Enabling restores all input only when
		/// IsFirstPartSpecialAction is false; otherwise input stays disabled.
		/// </summary>
		public void SetUserInputEnabled(bool isEnable)
		{
			if (!isEnable)
			{
				UserInputController.SetInputTypeEnabled(UserInputType.All, false);
			}
			else
			{
				if (!IsFirstPartSpecialAction)
					UserInputController.SetInputTypeEnabled(UserInputType.All, true);
			}
		}

		private void OnTriggerStay(Collider other)
		{
			// While scene interaction is off, the hint is not shown and the character inside is
			// not recorded.
			if (!UserInputController.IsInputTypeEnabled(UserInputType.PlayerSceneInteraction))
				return;

			BaseEntityController entityController = other.GetComponent<BaseEntityController>();
			if (entityController is PlayableCharController && _isHintVisible)
			{
				_charEntityController = entityController;
				_view.SetHintVisible(true);
			}
		}

		private void OnTriggerExit(Collider other)
		{
			BaseEntityController entityController = other.GetComponent<BaseEntityController>();
			if (entityController is PlayableCharController && _isHintVisible)
			{
				_charEntityController = null;
				_view.SetHintVisible(false);

				// Removing this subscription keeps a character change after the character leaves
				// from restarting the action.
				CurrentCharacterController.CurrentCharacterChanged -= OnCurrentCharacterChanged;
			}
		}

		public void StartSpecialAction()
		{
			if (!UserInputController.IsInputTypeEnabled(UserInputType.PlayerSceneInteraction))
				return;

			// First case: a different character stands here and the required one is purchased. The
			// selection window opens on the required character, and the flow waits for the current
			// character to change.
			if (Model != null && _charEntityController != null && _charEntityController.BaseModel.DataModel.EntityId != Model.CharacterId &&
				InAppPurchaseController.IsPurchased(Model.CharacterId))
			{
				_selectCharacterWindow = UiController.OpenWindow<SelectCharacterWindow>(WindowId.CharactersScreen, false, true);
				_selectCharacterWindow.OpenWithCharacter(Model.CharacterId);
				_selectCharacterWindow.Closed += OnSelectCharacterWindowClosed;
				_selectCharacterWindow.CharacterConfirm += OnSelectCharacterWindowCharacterConfirm;

				CurrentCharacterController.CurrentCharacterChanged += OnCurrentCharacterChanged;
			}
			else
			{
				// Second case: the required character is not purchased. The window opens, the
				// stats value is set to character_action, and the flow waits for the purchase
				// screen to close.
				if (Model != null && _charEntityController != null && _charEntityController.BaseModel.DataModel.EntityId != Model.CharacterId &&
					!InAppPurchaseController.IsPurchased(Model.CharacterId))
				{
					_selectCharacterWindow = UiController.OpenWindow<SelectCharacterWindow>(WindowId.CharactersScreen, false, true);
					_selectCharacterWindow.OpenWithCharacter(Model.CharacterId);
					IapStatsCollector.SetStatVal(StatVals.character_action);
					_selectCharacterWindow.Closed += OnSelectCharacterWindowClosed;
					InAppPurchaseController.PurchaseScreenClosed += OnPurchaseScreenClosed;
				}
				else
				{
					// Third case: the required character itself is inside, so the action runs.
					// When no character is inside, none of the three cases match and nothing
					// happens.
					if (Model != null && _charEntityController != null &&
						_charEntityController.BaseModel.DataModel.EntityId == Model.CharacterId)
					{
						Debug.Log("[SpecialActionController]: StartSpecialAction");
						StartCurrentStateExecution();
					}
				}
			}
		}


		/// <summary>
		/// Confirming the required character removes both window handlers. Closing the window
		/// afterwards then leaves the OnCurrentCharacterChanged subscription in place, so the
		/// character change can restart the action.
		/// </summary>
		private void OnSelectCharacterWindowCharacterConfirm(EntityIDs entityIDs)
		{
			if (entityIDs == Model.CharacterId && _selectCharacterWindow != null)
			{
				_selectCharacterWindow.Closed -= OnSelectCharacterWindowClosed;
				_selectCharacterWindow.CharacterConfirm -= OnSelectCharacterWindowCharacterConfirm;
			}
		}

		private void OnPurchaseScreenClosed(EntityIDs entityIDs)
		{
			// The handler removes itself first, so it runs only once per purchase flow.
			InAppPurchaseController.PurchaseScreenClosed -= OnPurchaseScreenClosed;
			IapStatsCollector.SetStatVal(StatVals.None);

			if (_selectCharacterWindow != null)
			{
				// The Closed handler is removed before Close is called below, so closing here does
				// not cancel the character-change subscription added next.
				_selectCharacterWindow.Closed -= OnSelectCharacterWindowClosed;
			}


			if (Model != null && entityIDs == Model.CharacterId)
			{
				if (_selectCharacterWindow != null)
				{
					_selectCharacterWindow.Close();
				}

				// The subscription is made before SetCurrentCharacter, so a change event raised
				// during that call reaches OnCurrentCharacterChanged, which then calls
				// StartSpecialAction.
				CurrentCharacterController.CurrentCharacterChanged += OnCurrentCharacterChanged;
				CurrentCharacterController.SetCurrentCharacter(entityIDs);
			}
		}

		/// <summary>
		/// Closing the window without confirming cancels the flow: the stats value is reset and
		/// both the character-change and purchase-screen subscriptions are dropped.
		/// </summary>
		private void OnSelectCharacterWindowClosed()
		{
			Debug.Log("[SpecialActionController]: OnSelectCharacterWindowClosed");
			IapStatsCollector.SetStatVal(StatVals.None);

			if (_selectCharacterWindow != null)
			{
				_selectCharacterWindow.Closed -= OnSelectCharacterWindowClosed;
			}


			CurrentCharacterController.CurrentCharacterChanged -= OnCurrentCharacterChanged;
			InAppPurchaseController.PurchaseScreenClosed -= OnPurchaseScreenClosed;
		}

		private void OnCurrentCharacterChanged(EntityIDs entityIDs)
		{
			IapStatsCollector.SetStatVal(StatVals.None);

			if (_selectCharacterWindow != null)
			{
				_selectCharacterWindow.Closed -= OnSelectCharacterWindowClosed;
			}

			Debug.Log("[SpecialActionController]: OnCurrentCharacterChanged");

			// The handler unsubscribes before calling StartSpecialAction, so each flow restarts
			// the action at most once. The action then runs only if _charEntityController now
			// carries the required id.
			CurrentCharacterController.CurrentCharacterChanged -= OnCurrentCharacterChanged;
			if (Model != null && entityIDs == Model.CharacterId)
			{
				StartSpecialAction();
			}
		}

		/// <summary>
		/// Реакция контроллера на клик по спеэциальному действию.
		/// </summary>
		private void OnSpecialActionClick()
		{
			Debug.Log("[SpecialActionController]: OnSpecialActionClick");
			StartSpecialAction();
		}

		/// <summary>
		/// In the editor this draws a yellow wire sphere of ColliderRadius and a 0.2-unit cube at
		/// the anchor.
		/// </summary>
		private void OnDrawGizmos()
		{
			if (Model != null)
			{
				Gizmos.color = Color.yellow;
				Gizmos.DrawWireSphere(transform.position, Model.ColliderRadius);
			}

			if (_specialActionAnchor != null)
			{
				Gizmos.color = Color.yellow;
				Gizmos.DrawCube(_specialActionAnchor.transform.position, new Vector3(0.2f, 0.2f, 0.2f));
			}
		}
	}
}
