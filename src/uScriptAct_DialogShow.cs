/*
 * uScript action node that shows a dialog line through the dialog system and raises OnDialogEnd
 * when that dialog sequence ends. In resolves IShowDialogWrapper from the supplied DI container
 * and subscribes to DialogSeqEnds. It then passes either the manual text or the localization key
 * to ShowDialog. The end handler unsubscribes itself before raising the graph event.
 */
using DRARITEC.EntitySystem;
using System;
using UnityEngine;
using UnityDI;
using DRARITEC.NodeQuestSystem.QuestActions.Actions;
using DRARITEC.NodeQuestSystem.Quests;

[NodePath("DRARITEC/Dialog/Actions")]
[NodeAutoAssignMasterInstance(true)]
[NodeCopyright("Copyright 2018 by Interactive Ralnetor")]
[NodeToolTip("Показывает диалог используя диалоговую систему")]
[NodeAuthor("Interactive Ralnetor @ Oleg Smirnov", "http://studio.example/")]
[NodeHelp("http://docs.uscript.net/#3-Working_With_uScript/3.4-Nodes.htm")]
[FriendlyName("Show Dialog via DialogSystem", "Показывает диалог используя диалоговую систему")]
public class uScriptAct_DialogShow : uScriptLogic
{
    private IShowDialogWrapper _showDialogWrapper;
    private bool _isManual;
    private string _manualText;
    private string _locKey;

    public uScriptAct_DialogShow()
    {

    }

    [FriendlyName("On Dialog End")]
    public event uScriptEventHandler OnDialogEnd;
    public delegate void uScriptEventHandler(object sender, EventArgs args);

    /// <summary>
    /// Always true, so the graph can continue as soon as the dialog is requested, without waiting
    /// for it to end.
    /// </summary>
    public bool Immediate
    {
        get
        {
            return true;
        }
    }

    public void In(
        [FriendlyName("DI Container", "Контейнер DependencyInjection")]
        Container container,

        [FriendlyName("Character ID", "ID персонажа, который произносит реплику")]
        EntityIDs characterId,

        [FriendlyName("Manual", "Переключение между системой локализации и мануальным вводом")]
        bool isManual,

        [FriendlyName("Manual text", "Этот текст будет показан, если Manual = true")]
        string manualText,

        [FriendlyName("Localization key", "Текст и звук этого ключа будет получен и показан, если Manual = false")]
        string localizationKey,

        [FriendlyName("Quest ID", "ID квеста этого диалога")]
        QuestIDs questId
        )
    {


        // The wrapper comes from the container passed into each call rather than one stored on the
        // node. When it is missing, the node returns without subscribing, so OnDialogEnd never
        // fires.
        _showDialogWrapper = container.Resolve<IShowDialogWrapper>();
        if (_showDialogWrapper == null)
        {
            Debug.LogError("[uScriptAct_DialogShow]: Can't get DI singletone IShowDialogWrapper!");
            return;
        }

        _isManual = isManual;
        _manualText = manualText;
        _locKey = localizationKey;

        // The handler is attached before ShowDialog. If the sequence ends during that call, the
        // end is still handled.
        _showDialogWrapper.DialogSeqEnds += OnDialogEnds;
        // isManual picks the string: with isManual true the manual text is sent and the key is
        // ignored, and with false the key is sent. The same flag is passed on so the wrapper knows
        // which kind of string it received.
        _showDialogWrapper.ShowDialog(characterId, isManual ? manualText : localizationKey, isManual, false, questId);
    }

    private void OnDialogEnds()
    {
        // Detaching first means this handler does not run again for a later sequence that this
        // call did not start.
        _showDialogWrapper.DialogSeqEnds -= OnDialogEnds;

        if (OnDialogEnd != null)
        {
            OnDialogEnd(this, new EventArgs());
        }
    }
}
