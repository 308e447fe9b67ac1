/*
 * uScript event node that relays a hint component's activation and deactivation to a graph. On
 * Start it finds an IHintComponentController on the same GameObject and subscribes to both of its
 * events. Each then raises the matching graph event with a new InteractionHintEventArgs built from
 * the controller.
 */
using DRARITEC.ElreVex.Controllers;
using UnityEngine;

[NodePath("DRARITEC/LeoAndTig2/Events")]
[NodeCopyright("Copyright 2018 by Interactive Ralnetor")]
[NodeToolTip("Позволяет получить события от компонента подсказок (IHintComponenController).")]
[NodeAuthor("Interactive Ralnetor @ Oleg Smirnov", "http://studio.example/")]
[NodeHelp("http://docs.uscript.net/#3-Working_With_uScript/3.4-Nodes.htm")]
[FriendlyName("Interactions Hint Events", "Позволяет получить события от компонента подсказок (IHintComponenController).")]
public class uScript_InteractionsEvent : uScriptEvent
{
    private IHintComponentController _hintComponentController;

    [FriendlyName("On Hint Activated")]
    public event uScriptEventHandler OnHintActivated;

    [FriendlyName("On Hint Deactivated")]
    public event uScriptEventHandler OnHintDeactivated;

    public delegate void uScriptEventHandler(object sender, InteractionHintEventArgs args);

    /// <summary>
    /// If no controller is found, the node logs an error and never fires, since neither event is
    /// subscribed.
    /// </summary>
    private void Start()
    {
        _hintComponentController = GetComponent<IHintComponentController>();

        if (_hintComponentController == null)
        {
            Debug.LogError("[uScript_Interactions]: Can't find component of type IHintComponenController on gameobject " + gameObject.name);
            return;
        }

        _hintComponentController.HintActivated += HintComponentControllerOnHintActivated;
        _hintComponentController.HintDeactivated += HintComponentControllerOnHintDeactivated;
    }

    private void HintComponentControllerOnHintActivated()
    {
        if (OnHintActivated != null)
        {
            // The args are built when the hint changes, so the graph sees the controller's tap,
            // drag and type values as they are at that moment.
            OnHintActivated(this, new InteractionHintEventArgs(_hintComponentController));
        }
    }

    private void HintComponentControllerOnHintDeactivated()
    {
        if (OnHintDeactivated != null)
        {
            OnHintDeactivated(this, new InteractionHintEventArgs(_hintComponentController));
        }
    }
}
