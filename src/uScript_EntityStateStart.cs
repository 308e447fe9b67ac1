/*
 * uScript event node that raises OnStateStart whenever the BaseEntityController on the same
 * GameObject starts executing a state.
 */
using DRARITEC.EntitySystem.Controllers;

[NodePath("DRARITEC/EntitySystem/Events")]
[NodeCopyright("Copyright 2018 by Interactive Ralnetor")]
[NodeToolTip("Fires an start signal from BaseEntityController.")]
[NodeAuthor("Interactive Ralnetor @ Oleg Smirnov", "http://studio.example/")]
[NodeHelp("http://docs.uscript.net/#3-Working_With_uScript/3.4-Nodes.htm")]
[FriendlyName("Entity State Start Event", "Оповещает текущий граф uScript о том, что этот граф необходимо выполнить.")]
public class uScript_EntityStateStart : uScriptEvent
{
    private BaseEntityController _baseEntityController;

    [FriendlyName("On State Start")]
    public event uScriptEventHandler OnStateStart;

    public delegate void uScriptEventHandler(object sender, EntityEventArgs args);

    /// <summary>
    /// Subscribing in Awake rather than Start attaches the handler earlier. A state started during
    /// other components' Start calls is therefore still seen.
    /// </summary>
    public void Awake()
    {
        _baseEntityController = GetComponent<BaseEntityController>();
        _baseEntityController.StartStateExecution += HandleStateStart;
    }

    private void HandleStateStart()
    {
        if (OnStateStart != null)
        {
            OnStateStart(this, new EntityEventArgs());
        }
    }
}
