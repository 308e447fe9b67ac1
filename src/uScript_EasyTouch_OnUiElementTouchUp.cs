/*
 * uScript event node that relays EasyTouch's global On_UIElementTouchUp event to a graph as
 * OnUiElememtTouchedUp, without the gesture data.
 */
using HedgehogTeam.EasyTouch;

[NodePath("DRARITEC/EasyTouch/Events")]
[NodeCopyright("Copyright 2018 by Interactive Ralnetor")]
[NodeToolTip("Позволяет подключиться к событию On_UIElementTouchUp")]
[NodeAuthor("Interactive Ralnetor @ Oleg Smirnov", "http://studio.example/")]
[NodeHelp("http://docs.uscript.net/#3-Working_With_uScript/3.4-Nodes.htm")]
[FriendlyName("EasyTouch On_UIElementTouchUp", "Позволяет подключиться к событию On_UIElementTouchUp")]
public class uScript_EasyTouch_OnUiElementTouchUp : uScriptEvent {
    public uScript_EasyTouch_OnUiElementTouchUp() { }

    [FriendlyName("On Ui Element Touch Up")]
    public event uScriptEventHandler OnUiElememtTouchedUp;
    public delegate void uScriptEventHandler(object sender, System.EventArgs args);

    /// <summary>
    /// The static subscription follows enable and disable, so a disabled node raises nothing for
    /// touches on UI elements.
    /// </summary>
    void OnEnable()
    {
        EasyTouch.On_UIElementTouchUp += OnUiElementTouchUp;
    }

    void OnDisable()
    {
        EasyTouch.On_UIElementTouchUp -= OnUiElementTouchUp;
    }

    /// <summary>
    /// After OnDisable this removal finds no handler, and removing a handler that is not attached
    /// leaves the event unchanged.
    /// </summary>
    void OnDestroy()
    {
        EasyTouch.On_UIElementTouchUp -= OnUiElementTouchUp;
    }

    /// <summary>
    /// The Gesture is dropped; the graph only learns that a touch ended on a UI element.
    /// </summary>
    public void OnUiElementTouchUp(Gesture gesture)
    {
        UiElementTouchUp();
    }

    private void UiElementTouchUp()
    {
        if (OnUiElememtTouchedUp != null)
        {
            OnUiElememtTouchedUp(this, new System.EventArgs());
        }
    }
}
