/*
 * Makes a Button send window commands through the injected BaseUIController. On click it applies
 * each configured window-id and action pair in list order. It can then also apply Hide, Block or
 * Close to the BaseWindow that contains the button. The listener is added in Awake and removed in
 * OnDestroy.
 */
using System.Collections.Generic;
using UnityDI;
using UnityDI.SceneObjectBinding;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;

namespace DRARITEC.UI.Misc
{
    [RequireComponent(typeof(Button))]
    public class WindowButtonAction : SceneObject
    {
        [Dependency]
        public BaseUIController UiController { get; set; }
        private Button _button;
        [SerializeField]
        private BaseWindow _thisWindow;
        public List<WindowIdActionPair> WindowActions;
        [Header("Только Hide, Block или Close")]
        public WindowAction ThisWindowAction;

        public override void Awake()
        {
            base.Awake();
            _button = GetComponent<Button>();
            _button.onClick.AddListener(OnWindowActionClick);
            // This replaces any window assigned in the inspector with the nearest BaseWindow on
            // this object or its parents, and leaves it null if there is none.
            _thisWindow = gameObject.GetComponentInParent(typeof(BaseWindow)) as BaseWindow;
        }

        private void OnWindowActionClick()
        {
            // These pairs are applied before the button's own window is acted on, so closing or
            // hiding itself always comes last.
            foreach (var actionPair in WindowActions)
            {
                UiController.DoWindowAction(actionPair.WindowAction, actionPair.WindowId);
            }

            // For any other ThisWindowAction value, the click does nothing to the button's own
            // window.
            if (ThisWindowAction == WindowAction.Close ||
                ThisWindowAction == WindowAction.Block ||
                ThisWindowAction == WindowAction.Hide)
            {
                UiController.DoWindowAction(ThisWindowAction, _thisWindow.WindowId);
            }
        }

        private void OnDestroy()
        {
            _button.onClick.RemoveAllListeners();
        }
    }
}
