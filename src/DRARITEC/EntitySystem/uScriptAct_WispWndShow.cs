/*
 * Opens the wisp alert window with a localized message, using the UI controller taken from the DI
 * container. It gives up when more than one window is already open. Otherwise it waits 0.1 seconds
 * with a UniRx timer and checks the window count again. Only then does it open the window and hand
 * it the localization key.
 */
using System;
using DRARITEC.ElreVex.UI;
using DRARITEC.UI;
using UnityDI;
using UnityEngine;
using UniRx;

// ReSharper disable once CheckNamespace
namespace DRARITEC.EntitySystem
{
    [NodePath("DRARITEC/Window/Actions")]
    [NodeAutoAssignMasterInstance(true)]
    [NodeCopyright("Copyright 2018 by Example Studio")]
    [NodeToolTip("Показывает диалог используя диалоговую систему")]
    [NodeAuthor("Example Studio @ Dev One", "http://studio.example/")]
    [NodeHelp("http://docs.uscript.net/#3-Working_With_uScript/3.4-Nodes.htm")]
    [FriendlyName("Show Wisp Window via UI System", "Показывает окно виспа через систему окон")]
    public class uScriptAct_WispWndShow : uScriptLogic
    {
        /// <summary>
        /// This field is overwritten on every In call and read again by the delayed callback. If a
        /// second In arrives within the 0.1 seconds, both callbacks use the newer controller.
        /// </summary>
        private BaseUIController _uiController;

        public bool Out { get { return true; } }

        public void In([FriendlyName("DI Container", "Контейнер DependencyInjection")] Container container,
            [FriendlyName("Localization key", "Локализационный ключ для сообщения виспа")]string localizationKey,
            [FriendlyName("Wisp Window Id", "ID окна виспа"), DefaultValue(WindowId.WispScreen)]WindowId windowId)
        {
            _uiController = container.Resolve<BaseUIController>();
            if (_uiController == null)
            {
                Debug.LogError("[uScriptAct_WispWndShow]: Can't get DI singletone BaseUIController!");
                return;
            }

            // With one window open the node continues; with two or more it stops before starting
            // the timer.
            if (_uiController.OpenedWindowsCnt > 1)
                return;

            // минимальная задержка для виспа
            Observable.Timer(TimeSpan.FromSeconds(0.1)).DoOnCompleted(() =>
            {
                // The timer emits once and completes, so this block runs once per In after the
                // delay; the repeated count check covers windows opened during the wait.
                if (_uiController.OpenedWindowsCnt > 1)
                    return;
                // The window is requested by WindowId.WispScreen as an AlertWindow; if the result
                // is null, the error is logged and the key is never applied.
                var wispWindow = _uiController.OpenWindow<AlertWindow>(WindowId.WispScreen);
                if (wispWindow == null)
                {
                    Debug.LogError("[uScriptAct_WispWndShow]: Can't get opened WispScreen!");
                    return;
                }
                wispWindow.SetLocalizationKey(localizationKey);
            }).Subscribe();
        }
    }
}
