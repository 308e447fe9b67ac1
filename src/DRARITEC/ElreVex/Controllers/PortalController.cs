/*
 * Offers the current playable character a trip through a portal. When that character enters the
 * trigger collider, a confirmation window opens, and cancelling it teleports the character back to
 * the current scene's initial position. Entries are ignored while scene-interaction input is
 * disabled, before this portal is initialized, and while a loader screen is open. The character
 * that triggered the portal is kept so the cancel handler knows whom to move.
 */
using System.Linq;
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.EntitySystem.Models;
using DRARITEC.ElreVex.Core;
using DRARITEC.ElreVex.Data;
using DRARITEC.ElreVex.Models;
using DRARITEC.UI;
using UnityDI;
using UnityEngine;

namespace DRARITEC.ElreVex.Controllers
{
    [RequireComponent(typeof(Collider))]
    [RequireComponent(typeof(Rigidbody))]
    public class PortalController : EntityController<PortalModel>
    {
        #region INJECT
        [Dependency]
        public GameController GameController { get; set; }
        [Dependency]
        public ICurrentCharacterController CurrentCharacterController { get; set; }
        [Dependency]
        public UserInputController UserInputController { get; set; }
        [Dependency]
        public BaseUIController BaseUIController { get; set; }
        [Dependency]
        public LocationPositions LocationPositions { get; set; }
        [Dependency]
        public ILocationController LocationController { get; set; }
        #endregion

        /// <summary>
        /// Set on each qualifying trigger entry and read by ReturnCharFromPortal.
        /// </summary>
        private PlayableCharController _triggeredChar;
        /// <summary>
        /// The window opened by OpenGoHubPopup, kept so the cancel handler can unsubscribe from it.
        /// </summary>
        private ICancelButtonHandler _goHubPopupWindow;

        #region BaseModel
        public override void Init(EntityDataModel dataModel, bool fromEditor = false)
        {
            if (Model == null)
            {
                Model = new PortalModel();
            }
            Model.InitModel(dataModel);
            base.Init(dataModel, fromEditor);
        }
        #endregion

        #region SerializableModel
        public override void Init(EntityFullModel serializedModel)
        {
            Model = (PortalModel)serializedModel;
            base.Init(serializedModel);
        }
        #endregion

        #region BaseEntity
        private void OnTriggerEnter(Collider other)
        {
            if (!UserInputController.IsInputTypeEnabled(UserInputType.PlayerSceneInteraction))
            {
                return;
            }
            if (!IsInitialized || !HasRuntimeInitialization)
            {
                return;
            }
            if (BaseUIController.GetOpenedWindow(WindowId.LoaderScreen, true) != null)
            {
                return;
            }
            // Only the character whose id matches the current character, and which has finished
            // both initialization steps, opens the window. Other colliders, including other
            // playable characters, are ignored.
            var triggeredBaseController = other.GetComponent<BaseEntityController>();
            if ((triggeredBaseController is PlayableCharController)
                && (triggeredBaseController.EntityId == CurrentCharacterController.CurrentCharacterId)
                && triggeredBaseController.HasRuntimeInitialization
                && triggeredBaseController.IsInitialized)
            {
                _triggeredChar = triggeredBaseController as PlayableCharController;
                Debug.LogFormat("Portal is triggered. Portal name: {0}. Portal position: {1}. Char name: {2}. Char position: {3}",
                                gameObject.name, transform.position, other.gameObject.name, other.transform.position);
                OpenGoHubPopup();
            }
        }
        #endregion

        #region Windows
        private void OpenGoHubPopup()
        {
            // If the opened window does not implement ICancelButtonHandler, the cast gives null
            // and no cancel handling is attached.
            _goHubPopupWindow = BaseUIController.OpenWindow(WindowId.GoHUBConfirmScreen, true, true) as ICancelButtonHandler;
            if (_goHubPopupWindow != null)
            {
                _goHubPopupWindow.CancelButtonPressed += OnPortalCanceled;
            }
        }
        private void OnPortalCanceled()
        {
            // Unsubscribing first means each window subscription triggers at most one return.
            _goHubPopupWindow.CancelButtonPressed -= OnPortalCanceled;
            ReturnCharFromPortal();
        }
        #endregion
        
        #region RETURN PLAYABLE CHAR
        private void ReturnCharFromPortal()
        {
            // Takes the first initial position recorded for the current scene. Without one, the
            // character stays where it is and an error is logged.
            var initPosition = LocationPositions.IntialPositions.FirstOrDefault(x => x.SceneId == LocationController.CurrentSceneId);
            if (initPosition == null)
            {
                Debug.LogError("[Portal Controller] Can't find origin position for current location.");
                return;
            }

            // The teleport form of RunToPoint warps the character and runs its arrival sequence
            // immediately.
            _triggeredChar.RunToPoint(initPosition.PointLocalPosition, true);
        }
        #endregion
    }
}
