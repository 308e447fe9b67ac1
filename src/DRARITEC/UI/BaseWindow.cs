/*
 * Base for UI windows driven by BaseUIController. Each public operation runs the subclass hook;
 * Open, Close, Hide and Block then forward to child IWindowComponents when
 * IsWindowTriggerComponents is set and raise the window's own event, and all of them finally
 * report to the controller, which updates its list and raises controller-wide events. Hide and
 * Block share one CanvasGroup whose raycast and interaction flags depend on both states.
 * ClosableBaseWindow closes itself from a serialized button.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using DRARITEC.UI.Model;
using DRARITEC.Unity;

using UnityDI;

using UnityDI.SceneObjectBinding;

using UnityEngine;
using UnityEngine.UI;

namespace DRARITEC.UI
{
    /// <summary>
    /// Awake fetches the CanvasGroup this attribute ensures is present; Hide and Block write to it.
    /// </summary>
    [RequireComponent(typeof (CanvasGroup))]
    public abstract class BaseWindow : SceneObject
    {
        [Dependency]
        public BaseUIController BaseUIController { get; set; }

        public event Action Closed;
        public event Action Opened;
        public event Action<bool> Hided;
        public event Action<bool> Blocked;

        public bool IsWindowHided { get; private set; }
        public bool IsWindowBlocked { get; private set; }

        /// <summary>
        /// Gate for forwarding to WindowComponents; the controller's visibility rules set it on the
        /// newest window and popup. A fresh instance starts false.
        /// </summary>
        public bool IsWindowTriggerComponents { get; set; }

        protected CanvasGroup Canvas;

        /// <summary>
        /// Read-only in the inspector; changed in code through SetWindowData and used by the
        /// controller to match ids.
        /// </summary>
        [SerializeField]
        [ReadOnly]
        private WindowId _windowId;

        [SerializeField]
        [ReadOnly]
        private WindowType _windowType;

        public WindowId WindowId
        {
            get{ return _windowId; }
        }

        public WindowType WindowType
        {
            get{ return _windowType; }
        }

        public abstract void OnBackButtonAction();

        protected abstract void OnOpenAction();
        protected abstract void OnCloseAction();

        protected abstract void OnHideAction(bool isHided);
        protected abstract void OnBlockAction(bool isBlocked);

        public abstract void OnCustomAction(string action);

        /// <summary>
        /// Filled from children on each Open and set to null on Close, hence the null checks in the
        /// On methods.
        /// </summary>
        public List<IWindowComponent> WindowComponents = new List<IWindowComponent>();

        public override void Awake()
        {
            base.Awake();

            Debug.Log("[" + WindowId + "] awakes");

            Canvas = GetComponent<CanvasGroup>();
        }

        public void SetWindowData(WindowId windowId, WindowType type)
        {
            _windowId = windowId;
            _windowType = type;
        }

        public void OnDestroy()
        {
            Debug.Log("[" + WindowId + "] destroyed");

            // Each window destruction triggers an unload of assets that nothing references
            // anymore.
            Resources.UnloadUnusedAssets();
        }

        protected virtual void OnOpen()
        {
            if (WindowComponents != null && WindowComponents.Count != 0 && IsWindowTriggerComponents)
            {
                for (int i = 0; i < WindowComponents.Count; i++)
                {
                    WindowComponents[i].OnOpen();
                }
            }

            if (Opened != null)
            {
                Opened();
            }
        }

        protected virtual void OnClose()
        {
            if (WindowComponents != null && WindowComponents.Count != 0 && IsWindowTriggerComponents)
            {
                for (int i = 0; i < WindowComponents.Count; i++)
                {
                    WindowComponents[i].OnClose();
                }
            }

            if (Closed != null)
            {
                Closed();
            }
        }

        protected virtual void OnBlock(bool isBlocked)
        {
            if (WindowComponents != null && WindowComponents.Count != 0 && IsWindowTriggerComponents)
            {
                for (int i = 0; i < WindowComponents.Count; i++)
                {
                    WindowComponents[i].OnSetBlock(isBlocked);
                }
            }

            if (Blocked != null)
            {
                Blocked(isBlocked);
            }
        }

        protected virtual void OnHide(bool isHided)
        {
            if (WindowComponents != null && WindowComponents.Count != 0 && IsWindowTriggerComponents)
            {
                for (int i = 0; i < WindowComponents.Count; i++)
                {
                    WindowComponents[i].OnSetHide(isHided);
                }
            }

            if (Hided != null)
            {
                Hided(isHided);
            }
        }

        public void Open()
        {
            // AddRange appends, so calling Open twice on one instance lists each child component
            // twice. Components under inactive children are left out, as GetComponentsInChildren
            // skips inactive objects by default.
            WindowComponents.AddRange(GetComponentsInChildren<IWindowComponent>().ToList());

            OnOpenAction();

            // The report comes last; it may run the visibility rules, which can hide this window
            // right after it opens.
            OnOpen();
            BaseUIController.ReportWindowOpened(this);
        }

        public void CustomAction(string action)
        {
            OnCustomAction(action);
            BaseUIController.ReportWindowCustomAction(this, action);
        }
        
        public void Close()
        {
            // The report removes this window from the controller's list before the destroy; Unity
            // destroys the GameObject at the end of the frame, so the instance stays usable until
            // then.
            OnCloseAction();

            OnClose();
            BaseUIController.ReportWindowClosed(this);

            WindowComponents = null;
            
            Destroy(gameObject);
        }

        public void Hide(bool isHided)
        {
            // Example: a blocked window that is unhidden becomes visible with alpha 1 but keeps
            // raycasts and interaction off.
            IsWindowHided = isHided;

            // Hiding also stops input. Unhiding turns input back on only when the window is not
            // blocked.
            Canvas.alpha = isHided ? 0 : 1;
            Canvas.blocksRaycasts = !isHided && !IsWindowBlocked;
            Canvas.interactable = !isHided && !IsWindowBlocked;

            OnHideAction(isHided);
            OnHide(isHided);
            BaseUIController.ReportWindowSetHide(this, isHided);
        }

        public void Block(bool isBlocked)
        {
            // Block leaves alpha alone, so a blocked window stays visible but ignores input.
            IsWindowBlocked = isBlocked;

            // Unblocking turns raycasts back on only when the window is not hidden.
            Canvas.interactable = !isBlocked && !IsWindowHided;
            Canvas.blocksRaycasts = !isBlocked && !IsWindowHided;

            OnBlockAction(isBlocked);
            OnBlock(isBlocked);
            BaseUIController.ReportWindowSetBlock(this, isBlocked);
        }
    }

    /// <summary>
    /// Adds a serialized close button that closes the window; a subclass overriding OnOpenAction or
    /// OnCloseAction must call the base to keep this wiring.
    /// </summary>
    public abstract class ClosableBaseWindow : BaseWindow
    {
        [SerializeField]
        protected Button CloseBtn;

        #region BaseWindow implementation

        protected override void OnOpenAction()
        {
            SubscrubeCloseButton(this);
        }

        protected override void OnCloseAction()
        {
            UnsubscrubeCloseButton(this);
        }

        #endregion

        private void SubscrubeCloseButton(BaseWindow window)
        {
            if (CloseBtn == null)
            {
                Debug.Log("[ClosableBaseWindow]: Can't get CloseBtn!");

                return;
            }

            CloseBtn.onClick.AddListener(OnCloseButtonPressed);
        }

        /// <summary>
        /// RemoveAllListeners clears every listener on the button, including ones added outside
        /// this class.
        /// </summary>
        private void UnsubscrubeCloseButton(BaseWindow window)
        {
            if (CloseBtn == null)
            {
                Debug.Log("[ClosableBaseWindow]: Can't get CloseBtn!");

                return;
            }

            CloseBtn.onClick.RemoveAllListeners();
        }

        private void OnCloseButtonPressed()
        {
            Close();
        }
    }
}
