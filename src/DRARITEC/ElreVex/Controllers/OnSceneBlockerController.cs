/*
 * Each blocker component registers itself with the shared UserInputController in Awake and
 * unregisters in OnDestroy, so the controller's scene-buttons switch can reach it. In Awake each
 * subclass first caches its Button, Image, SpriteRenderer or Text and then applies the
 * controller's current IsSceneElementsEnabled, so an element created while blocking is active
 * starts out blocked. Disabling dims the element to half opacity, and a button also stops being
 * interactable. When IsUseBlocking is set to false in the inspector, the component ignores every
 * call.
 */
using UnityDI;
using UnityDI.SceneObjectBinding;
using UnityEngine;
using UnityEngine.UI;

namespace DRARITEC.ElreVex.Controllers
{
	public abstract class BaseOnSceneBlockerController : SceneObject
	{
		[SerializeField, Header("Если true - блокировка будет применятся")]
		protected bool IsUseBlocking = true;

		/// <summary>
		/// UserInputController calls this on every registered blocker when scene buttons are
		/// toggled, and each subclass calls it once from Awake.
		/// </summary>
		public abstract void SetSceneElementEnabled(bool isEnable);

		[Dependency]
		public UserInputController UserInputController { get; set; }

		public override void Awake()
		{
			base.Awake();
			// A second registration of the same instance is rejected by UserInputController with a
			// warning.
			UserInputController.RegistrateOnSceneBlocker(this);
		}

		private void OnDestroy()
		{
			UserInputController.UnRegistrateOnSceneBlocker(this);
		}
	}

	[RequireComponent(typeof(Button))]
	public class OnSceneButtonBlocker : BaseOnSceneBlockerController
	{
		public bool IsButtonEnable { get; private set; }

		private Button _linkedButton;

		public override void Awake()
		{
			base.Awake();
			_linkedButton = GetComponent<Button>();
			// This must come after the cache line above, because SetSceneElementEnabled writes to
			// _linkedButton.
			SetSceneElementEnabled(UserInputController.IsSceneElementsEnabled);
		}

		public override void SetSceneElementEnabled(bool isEnable)
		{
			if (IsUseBlocking)
			{
				// This property only follows the applied state while IsUseBlocking is true;
				// otherwise it keeps its default of false.
				IsButtonEnable = isEnable;
				_linkedButton.interactable = isEnable;
			}
		}
	}

	[RequireComponent(typeof(Image))]
	public class OnSceneImageBlocker : BaseOnSceneBlockerController
	{
		private Image _linkedImage;

		public override void Awake()
		{
			base.Awake();
			_linkedImage = GetComponent<Image>();
			SetSceneElementEnabled(UserInputController.IsSceneElementsEnabled);
		}

		public override void SetSceneElementEnabled(bool isEnable)
		{
			if (IsUseBlocking)
			{
				// An alpha of 128 out of 255 is about 0.5, so the image draws at roughly half
				// opacity. Clearing raycastTarget also stops it from catching pointer events.
				_linkedImage.color = isEnable ? Color.white : (Color) new Color32(255, 255, 255, 128);
				_linkedImage.raycastTarget = isEnable;
			}
		}
	}

	[RequireComponent(typeof(SpriteRenderer))]
	public class OnSceneSpriteBlocker : BaseOnSceneBlockerController
	{
		private SpriteRenderer _linkedSprite;

		public override void Awake()
		{
			base.Awake();
			_linkedSprite = GetComponent<SpriteRenderer>();
			SetSceneElementEnabled(UserInputController.IsSceneElementsEnabled);
		}

		public override void SetSceneElementEnabled(bool isEnable)
		{
			if (IsUseBlocking)
			{
				_linkedSprite.color = isEnable ? Color.white : (Color) new Color32(255, 255, 255, 128);
			}
		}
	}

	public class OnSceneTextBlocker : BaseOnSceneBlockerController
	{
		private Text _linkedText;

		public override void Awake()
		{
			base.Awake();
			_linkedText = GetComponent<Text>();
			SetSceneElementEnabled(UserInputController.IsSceneElementsEnabled);
		}

		public override void SetSceneElementEnabled(bool isEnable)
		{
			if (IsUseBlocking)
			{
				_linkedText.color = isEnable ? Color.white : (Color) new Color32(255, 255, 255, 128);
			}
		}
	}
}
