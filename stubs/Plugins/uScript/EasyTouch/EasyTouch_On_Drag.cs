// Stands in for EasyTouch's uScript event node On Drag: passes EasyTouch's static drag start, drag and drag end events into a graph.
using HedgehogTeam.EasyTouch;

public class EasyTouch_On_Drag : uScriptEvent
{
    public delegate void uScriptEventHandler(object sender, OnDragEventArgs args);

    public event uScriptEventHandler OnDragStart;
    public event uScriptEventHandler OnDrag;
    public event uScriptEventHandler OnDragEnd;

    private void OnEnable()
    {
        EasyTouch.On_DragStart += On_DragStart;
        EasyTouch.On_Drag += On_Drag;
        EasyTouch.On_DragEnd += On_DragEnd;
    }

    private void OnDisable()
    {
        Unsubscribe();
    }

    private void OnDestroy()
    {
        Unsubscribe();
    }

    private void Unsubscribe()
    {
        EasyTouch.On_DragStart -= On_DragStart;
        EasyTouch.On_Drag -= On_Drag;
        EasyTouch.On_DragEnd -= On_DragEnd;
    }

    public void On_DragStart(Gesture gesture)
    {
        OnDragStart?.Invoke(this, new OnDragEventArgs(gesture));
    }

    public void On_Drag(Gesture gesture)
    {
        OnDrag?.Invoke(this, new OnDragEventArgs(gesture));
    }

    public void On_DragEnd(Gesture gesture)
    {
        OnDragEnd?.Invoke(this, new OnDragEventArgs(gesture));
    }

    public class OnDragEventArgs : EasyTouchGestureEventArgs
    {
        public OnDragEventArgs(Gesture gesture) : base(gesture)
        {
        }
    }
}
