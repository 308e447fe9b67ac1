/*
 * Manages UI windows: it instantiates window prefabs looked up by id, keeps every open instance in
 * a list ordered by opening, and turns the reports windows send back into public events. Windows
 * call the Report methods from their own Open, Close, Hide and Block, so a window leaves the list
 * only through its Close, which reaches OnWindowClosed. When VisibilityRules is on, each open and
 * close reapplies rules that hide everything except the newest uncovered window and popup, with a
 * fader beneath a visible popup. It also drives the scene fader and loading circle and passes the
 * hardware back button to the newest entry.
 */
using UnityDI.SceneObjectBinding;
using DRARITEC.UI.Model;

using System;
using System.Collections.Generic;
using System.Linq;
using DRARITEC.UI;
using DRARITEC.Unity;

using DefaultNamespace;

using DG.Tweening;

using UnityDI;
using UnityEngine;
using UnityEngine.UI;

namespace DRARITEC.UI
{
    public class BaseUIController : SceneObject
    {
        public event Action<BaseWindow> WindowOpened;
        public event Action<BaseWindow> WindowClosed;

        public event Action<BaseWindow, string> WindowCustomAction;

        public event Action<BaseWindow, bool> WindowHided;
        public event Action<BaseWindow, bool> WindowBlocked;

        public event Action<BaseWindow> WindowOkPressed;
        public event Action<BaseWindow> WindowCancelPressed;

        public event Action<BaseWindow, WindowAction> WindowActionPerformed;

        /// <summary>
        /// Ordered by opening, newest last; entries are added in OpenWindow and removed only in
        /// OnWindowClosed. Hierarchy sibling order can differ from this order when a window is
        /// opened as first sibling.
        /// </summary>
        private List<BaseWindow> _openedWindows = new List<BaseWindow>();

        [Dependency]
        public IHardwareButtonController HardwareButtonController { get; set; }

        #region InspectorASFs
        /// <summary>
        /// Parent for new windows and the popup fader; when unset, they go under this controller's
        /// transform.
        /// </summary>
        [SerializeField]
        [Tooltip("Если нет этого компонента, то окна появляются в UIController")]
        private Transform _newRootTransform;

        [SerializeField]
        [Header("Фейдер между сценами")]
        private WindowId _faderId;

        [SerializeField]
        [Header("Крутилка")]
		private WindowId _loadingCircleId;

        [SerializeField]
        [Header("HUD игрока")]
        private WindowId _hudId;

        /// <summary>
        /// Replaced by whatever GetPopupFaderPrefab returns each time a popup fader is created.
        /// </summary>
        [SerializeField]
        [Header("Префаб фейдера под попапом")]
        private PopupFader _popupFaderPrefab;

        /// <summary>
        /// The single fader instance beneath the visible popup, destroyed and recreated on each
        /// pass of the visibility rules.
        /// </summary>
        private PopupFader _popupFader;

        #endregion
        public List<BaseWindow> OpenedWindows
        {
            get { return _openedWindows; }
        }

        /// <summary>
        /// Newest entry of type Window; popups and other types are skipped, so this may sit below a
        /// newer popup.
        /// </summary>
        public BaseWindow LastWindow
        {
            get { return _openedWindows.LastOrDefault(x => x.WindowType == WindowType.Window); }
        }

        public BaseWindow LastPopup
        {
            get { return _openedWindows.LastOrDefault(x => x.WindowType == WindowType.Popup); }
        }

        public BaseWindow LastUiInList
        {
            get { return _openedWindows.LastOrDefault(); }
        }

        public int OpenedWindowsCnt
        {
            get { return _openedWindows.Count; }
        }

        [Dependency]
        public UISystemModelKeeper UiModel { get; set; }

        [Dependency]
        public IWindowManager WindowManager { get; set; }

        /// <summary>
        /// Applied to each window newly created by OpenWindow, after its Open has run; windows
        /// reused through checkForOpen are not touched.
        /// </summary>
        public bool BlockOnOpen { get; set; }
        public bool HideOnOpen { get; set; }

        public bool VisibilityRules { get; set; }

        /// <summary>
        /// True only while DoVisibilityChanging runs, so handlers of hide events can tell
        /// rule-driven hides from direct ones.
        /// </summary>
        public bool IsApplyingVisibilityRules { get; private set; }

        /// <summary>
        /// With nonHided true, hidden instances are skipped; among matches the newest wins. Logs a
        /// warning and returns null when none match.
        /// </summary>
        public BaseWindow GetOpenedWindow(WindowId windowId, bool nonHided = true)
        {
            BaseWindow wnd = null;
            wnd = nonHided ? _openedWindows.LastOrDefault(x => x.WindowId == windowId && !x.IsWindowHided) : _openedWindows.LastOrDefault(x => x.WindowId == windowId);

            if (wnd == null)
            {
                Debug.LogWarning("Can't find window with ID: " + windowId + " in OpenedWindowsList!");
                return null;
            }

            return wnd;
        }

        /// <summary>
        /// Matches by type rather than id, newest first, and returns null without logging.
        /// </summary>
        public T GetOpenedWindow<T>(bool nonHided = true) where T : class
        {
            BaseWindow wnd = nonHided ? _openedWindows.LastOrDefault(x => x is T && !x.IsWindowHided) : _openedWindows.LastOrDefault(x => x is T);

            return wnd as T;
        }

        /// <summary>
        /// The cast throws if the window made for the id is not a T; a null result passes through
        /// as null.
        /// </summary>
        public T OpenWindow<T>(WindowId windowId, bool checkForOpen = false, bool setAsLastOrFirstSibling = true) where T : BaseWindow
        {
            return (T)OpenWindow(windowId, checkForOpen, setAsLastOrFirstSibling);
        }

        public BaseWindow OpenWindow(WindowId windowId, bool checkForOpen = false, bool setAsLastOrFirstSibling = true)
        {
            UIModel uiModel = UiModel.UiModels.FirstOrDefault(x => x.WindowId == windowId);

            if (uiModel == null)
            {
                Debug.LogError("Can't find window with ID: " + windowId);
                return null;
            }

            BaseWindow baseWindow = null;

            // Bundled windows come from WindowManager, others from a Resources path.
            if (uiModel.IsInBundle)
            {
                baseWindow = WindowManager.GetWidnowPrefab(uiModel);
            }
            else
            {
                baseWindow = Resources.Load<BaseWindow>(uiModel.WindowPrefabPath);
            }

            if (baseWindow == null)
            {
                Debug.LogError("Can't find window prefab with ID: " + windowId);
                return null;
            }

            BaseWindow openedWindow = OpenedWindows.LastOrDefault(x => x.WindowId == windowId);

            // When checkForOpen is set and an instance with this id exists, only its sibling
            // position changes: no new instance, no Open call and no events.
            if (checkForOpen && openedWindow != null)
            {
                Debug.LogWarning("Window " + windowId + " already opened!");
                if (setAsLastOrFirstSibling)
                {
                    openedWindow.transform.SetAsLastSibling();
                }
                else
                {
                    openedWindow.transform.SetAsFirstSibling();
                }

                return openedWindow;
            }

            BaseWindow wnd = Instantiate<BaseWindow>(baseWindow.GetComponent<BaseWindow>());
            wnd.transform.SetParent(_newRootTransform == null ? transform : _newRootTransform);
            wnd.transform.localScale = Vector3.one;
            RectTransform rect = wnd.GetComponent<RectTransform>();
            // Zero offsets make the rect match its anchors, so a prefab with stretched anchors
            // fills its parent.
            rect.offsetMin = rect.offsetMax = Vector2.zero;

            // Added before Open so the visibility pass run from Open's report already sees the new
            // window as newest.
            _openedWindows.Add(wnd);

            if (setAsLastOrFirstSibling)
            {
                wnd.transform.SetAsLastSibling();
            }
            else
            {
                wnd.transform.SetAsFirstSibling();
            }

            // Open() triggers DoVisibilityChanging through the report call. BlockOnOpen and
            // HideOnOpen are applied after that, to the window just made.
            wnd.Open();

            if (BlockOnOpen)
            {
                wnd.Block(true);
            }

            if (HideOnOpen)
            {
                wnd.Hide(true);
            }

            return wnd;
        }


        /// <summary>
        /// Close reports back, and that report is what removes the window from the list.
        /// </summary>
        public virtual void CloseWindow(BaseWindow window)
        {
            window.Close();
        }

        public virtual void CloseWindow(WindowId windowId)
        {
            if (_openedWindows.Count == 0)
            {
                return;
            }

            // The newest instance with this id is closed; HideWindow and BlockWindow instead act
            // on the oldest one.
            BaseWindow baseWindow = _openedWindows.LastOrDefault(x => x.WindowId == windowId);

            if (baseWindow == null)
            {
                Debug.LogWarning("Can't find window " + windowId + " in OpenedWindow list!");
                return;
            }

            baseWindow.Close();
        }

        public void CloseLastWindow()
        {
            if (_openedWindows.Count == 0)
            {
                return;
            }

            BaseWindow baseWindow = _openedWindows.Last();

            CloseWindow(baseWindow);
        }

        public void CloseAllWindows()
        {
            // Ends only because each Close removes its window through OnWindowClosed; an override
            // of CloseWindow or OnWindowClosed must keep that removal.
            while (_openedWindows.Any())
            {
                CloseWindow(_openedWindows.Last());
            }
        }

        public virtual void HideWindow(WindowId windowId, bool isHide)
        {
            if (_openedWindows.Count == 0)
            {
                return;
            }

            BaseWindow baseWindow = _openedWindows.FirstOrDefault(x => x.WindowId == windowId);

            if (baseWindow == null)
            {
                Debug.LogError("Can't find window " + windowId + " in OpenedWindow list!");
                return;
            }

            baseWindow.Hide(isHide);
        }

        public virtual void HideAllWindows(bool isHide)
        {
            if (_openedWindows.Count == 0)
            {
                return;
            }

            // Hide reports back only through events, so the list is not changed while it is
            // iterated.
            foreach (BaseWindow window in _openedWindows)
            {
                window.Hide(isHide);
            }

            // Unhiding all is followed by a visibility pass; with VisibilityRules on, that pass
            // hides everything again and reveals only the uncovered newest window and popup.
            // Hiding skips the pass, which lets DoVisibilityChanging call this method without
            // recursion.
            if (!isHide)
            {
                DoVisibilityChanging();
            }
        }

        public virtual void BlockWindow(WindowId windowId, bool isBlocked)
        {
            if (_openedWindows.Count == 0)
            {
                return;
            }

            BaseWindow baseWindow = _openedWindows.FirstOrDefault(x => x.WindowId == windowId);

            if (baseWindow == null)
            {
                Debug.LogError("Can't find window " + windowId + " in OpenedWindow list!");
                return;
            }

            baseWindow.Block(isBlocked);
        }

        public virtual void BlockAllWindows(bool isBlocked)
        {
            if (_openedWindows.Count == 0)
            {
                return;
            }

            foreach (BaseWindow window in _openedWindows)
            {
                window.Block(isBlocked);
            }
        }

        /// <summary>
        /// Undoes the Start subscription, then closes each window, so close events fire for all of
        /// them.
        /// </summary>
        public virtual void OnDestroy()
        {
            HardwareButtonController.BackButtonDown -= OnBackButtonDown;
            
            CloseAllWindows();
        }

        /// <summary>
        /// Runs only when VisibilityRules is true. Example: list [W1 window, P1 popup, W2 window]
        /// gives LastWindow W2, newest and so shown; LastPopup P1 is followed by W2, so it stays
        /// hidden with no fader; W1 stays hidden. For [W1, P1], W1 is directly followed by a popup
        /// and shows, and P1 is newest, so it shows with a fader.
        /// </summary>
        void DoVisibilityChanging()
        {
            if (!VisibilityRules)
            {
                return;
            }

            IsApplyingVisibilityRules = true;

            // Each of the two gets IsWindowTriggerComponents equal to its hidden state before this
            // pass: one that was hidden forwards the coming hide and unhide calls to its
            // components, one already visible does not.
            if (LastWindow != null)
            {
                LastWindow.IsWindowTriggerComponents = LastWindow.IsWindowHided;
            }

            if (LastPopup != null)
            {
                LastPopup.IsWindowTriggerComponents = LastPopup.IsWindowHided;
            }

            HideAllWindows(true);

            if (_popupFader != null)
            {
                Destroy(_popupFader.gameObject);
            }

            if (LastWindow != null && !IsCovered(LastWindow))
            {
                LastWindow.Hide(false);
            }

            if (LastPopup != null && !IsCovered(LastPopup))
            {
                LastPopup.Hide(false);
                OpenPopupFader();
            }

            IsApplyingVisibilityRules = false;
        }

        private void OpenPopupFader()
        {
            if (_popupFader != null)
            {
                Destroy(_popupFader.gameObject);
            }

            // Fetched through the virtual hook so a subclass can supply another prefab; a null
            // result logs an error and leaves no fader.
            _popupFaderPrefab = GetPopupFaderPrefab();

            if (_popupFaderPrefab == null)
            {
                Debug.LogError("[BaseUIController]: Can't get Popup Fader Prefab!");

                return;
            }
            _popupFader = Instantiate(_popupFaderPrefab);
            _popupFader.transform.SetParent(_newRootTransform == null ? transform : _newRootTransform);
            _popupFader.transform.localScale = Vector3.one;
            RectTransform rect = _popupFader.GetComponent<RectTransform>();
            rect.offsetMin = rect.offsetMax = Vector2.zero;
            // The fader, parented last, takes the popup's sibling index, pushing the popup one
            // slot up so the fader renders directly beneath it.
            _popupFader.transform.SetSiblingIndex(LastPopup.transform.GetSiblingIndex());
            _popupFader.Init(LastPopup);
        }

        protected virtual PopupFader GetPopupFaderPrefab()
        {
            return _popupFaderPrefab;
        }

        /// <summary>
        /// Only the entry right after the element is checked. A window is covered unless it is
        /// newest or directly followed by a popup; a popup is covered unless it is newest; other
        /// types never are. So in [W1, P1, P2], W1 counts as uncovered.
        /// </summary>
        private bool IsCovered(BaseWindow uiElement)
        {
            if (uiElement.WindowType == WindowType.Window)
            {
                int index = _openedWindows.IndexOf(uiElement);
                if (index == _openedWindows.Count - 1)
                {
                    return false;
                }

                BaseWindow nextWindow = _openedWindows[index + 1];
                if (nextWindow.WindowType == WindowType.Popup)
                {
                    return false;
                }

                return true;
            }

            if (uiElement.WindowType == WindowType.Popup)
            {
                int index = _openedWindows.IndexOf(uiElement);
                if (index == _openedWindows.Count - 1)
                {
                    return false;
                }

                return true;
            }

            return false;
        }

        #region ReportsFromUI

        /// <summary>
        /// Called by BaseWindow from Open, Close, Hide, Block and CustomAction; each forwards to a
        /// virtual handler.
        /// </summary>
        public void ReportWindowOpened(BaseWindow wnd)
        {
            OnWindowOpened(wnd);
        }

        public void ReportWindowClosed(BaseWindow wnd)
        {
            OnWindowClosed(wnd);
        }

        public void ReportWindowCustomAction(BaseWindow wnd, string action)
        {
            OnWindowCustomAction(wnd, action);
        }

        public void ReportWindowSetBlock(BaseWindow wnd, bool isBlocked)
        {
            OnWindowBlocked(wnd, isBlocked);
        }

        public void ReportWindowSetHide(BaseWindow wnd, bool isHided)
        {
            OnWindowHided(wnd, isHided);
        }

        public void ReportWindowOkPressed(BaseWindow wnd)
        {
            OnWindowOkPressed(wnd);
        }

        public void ReportWindowCancelPressed(BaseWindow wnd)
        {
            OnWindowCancelPressed(wnd);
        }

        #endregion

        #region EventInvokes

        protected virtual void OnWindowCancelPressed(BaseWindow wnd)
        {
            if (WindowCancelPressed != null)
            {
                WindowCancelPressed(wnd);
            }
        }

        protected virtual void OnWindowOkPressed(BaseWindow wnd)
        {
            if (WindowOkPressed != null)
            {
                WindowOkPressed(wnd);
            }
        }


        /// <summary>
        /// Visibility rules run before the events, so handlers see the final visible state.
        /// </summary>
        protected virtual void OnWindowOpened(BaseWindow wnd)
        {
            DoVisibilityChanging();

            if (WindowOpened != null)
            {
                WindowOpened(wnd);
            }

            if (WindowActionPerformed != null)
            {
                WindowActionPerformed(wnd, WindowAction.Open);
            }
        }

        protected virtual void OnWindowClosed(BaseWindow wnd)
        {
            // Removed before the visibility pass and the events, so neither sees the closing
            // window; its GameObject is destroyed after this returns.
            _openedWindows.Remove(wnd);

            DoVisibilityChanging();

            if (WindowClosed != null)
            {
                WindowClosed(wnd);
            }

            if (WindowActionPerformed != null)
            {
                WindowActionPerformed(wnd, WindowAction.Close);
            }
        }

        protected virtual void OnWindowCustomAction(BaseWindow wnd, string action)
        {
            if (WindowCustomAction != null)
            {
                WindowCustomAction(wnd, action);
            }
        }

        /// <summary>
        /// Fires for rule-driven hides as well, so one visibility pass can send a window both a
        /// hide and an unhide.
        /// </summary>
        protected virtual void OnWindowHided(BaseWindow wnd, bool isHided)
        {
            if (WindowHided != null)
            {
                WindowHided(wnd, isHided);
            }

            if (WindowActionPerformed != null)
            {
                WindowActionPerformed(wnd, isHided ? WindowAction.Hide : WindowAction.Unhide);
            }
        }

        protected virtual void OnWindowBlocked(BaseWindow wnd, bool isBlocked)
        {
            if (WindowBlocked != null)
            {
                WindowBlocked(wnd, isBlocked);
            }

            if (WindowActionPerformed != null)
            {
                WindowActionPerformed(wnd, isBlocked ? WindowAction.Block : WindowAction.Unblock);
            }
        }

        #endregion


        public virtual void ShowLoadingCircle()
        {
            // checkForOpen keeps repeated calls on one instance.
            OpenWindow(_loadingCircleId, true);
        }

        public virtual void HideLoadingCircle()
        {            
            // Searches hidden instances too, since the visibility rules may have hidden the
            // circle.
            BaseWindow circle = GetOpenedWindow(_loadingCircleId, false);

            if (circle == null)
            {
                Debug.LogError("Can't find LoadingCircle to hide");
                return;
            }

            circle.Close();
        }

        public void ShowFader(Action onComplete, float fadeInTime = 1f)
        {
            // No reuse check, so each call creates a new fader window. If the window is not a
            // Fader, onComplete is never called.
            BaseWindow openedWindow = OpenWindow(_faderId);

            Fader fader = openedWindow as Fader;
            if (fader == null)
            {
                return;
            }

            fader.Show(fadeInTime).OnComplete(() =>
                {
                    if (onComplete != null)
                    {
                        onComplete();
                    }
                });
        }

        public void HideFader(Action onComplete, float fadeOutTime = 1f)
        {
            BaseWindow fad = GetOpenedWindow(_faderId, false);

            if (fad == null)
            {
                Debug.LogError("Can't find fader to hide");
                return;
            }

            Fader fader = fad as Fader;
            if (fader == null)
            {
                return;
            }

            // The fader closes only after its fade-out tween completes, and onComplete runs after
            // the close. If no fader is found, onComplete never runs.
            fader.Hide(fadeOutTime).OnComplete((() =>
                {
                    fader.Close();

                    if (onComplete != null)
                    {
                        onComplete();
                    }
                }));
        }

        /// <summary>
        /// VisibilityRules is reset to false here, so enabling it before Start has no lasting
        /// effect.
        /// </summary>
        public virtual void Start()
        {
            DontDestroyOnLoad(this.gameObject);
            
            VisibilityRules = false;

            HardwareButtonController.BackButtonDown += OnBackButtonDown;
        }

        void OnBackButtonDown()
        {
            // Goes to the last entry of any type, even a hidden one. With no windows open,
            // nothing happens.
            if (LastUiInList != null)
            {
                LastUiInList.OnBackButtonAction();
            }
        }

        /// <summary>
        /// Open reuses an existing instance; Close acts on the newest instance with the id, while
        /// Hide, Unhide, Block and Unblock act on the oldest; other actions do nothing.
        /// </summary>
        public void DoWindowAction(WindowAction action, WindowId windowId)
        {
            switch (action)
            {
                case WindowAction.Open:
                    OpenWindow(windowId, true);
                    break;
                case WindowAction.Close:
                    CloseWindow(windowId);
                    break;
                case WindowAction.Hide:
                    HideWindow(windowId, true);
                    break;
                case WindowAction.Unhide:
                    HideWindow(windowId, false);
                    break;
                case WindowAction.Block:
                    BlockWindow(windowId, true);
                    break;
                case WindowAction.Unblock:
                    BlockWindow(windowId, false);
                    break;
            }
        }

        /// <summary>
        /// Open has no case here and is ignored.
        /// </summary>
        public void DoAllWindowsAction(WindowAction action)
        {
            switch (action)
            {
                case WindowAction.Close:
                    CloseAllWindows();
                    break;
                case WindowAction.Hide:
                    HideAllWindows(true);
                    break;
                case WindowAction.Unhide:
                    HideAllWindows(false);
                    break;
                case WindowAction.Block:
                    BlockAllWindows(true);
                    break;
                case WindowAction.Unblock:
                    BlockAllWindows(false);
                    break;
            }
        }
    }
}
