// Stands in for EasyTouch's uScript event node On Simple Tap: passes EasyTouch's static simple-tap event into a graph.
using HedgehogTeam.EasyTouch;

public class EasyTouch_On_SimpleTap : uScriptEvent
{
    public delegate void uScriptEventHandler(object sender, OnSimpleTapEventArgs args);

    public event uScriptEventHandler OnSimpleTap;

    private void OnEnable()
    {
        EasyTouch.On_SimpleTap += On_SimpleTap;
    }

    private void OnDisable()
    {
        EasyTouch.On_SimpleTap -= On_SimpleTap;
    }

    private void OnDestroy()
    {
        EasyTouch.On_SimpleTap -= On_SimpleTap;
    }

    public void On_SimpleTap(Gesture gesture)
    {
        OnSimpleTap?.Invoke(this, new OnSimpleTapEventArgs(gesture));
    }

    public class OnSimpleTapEventArgs : EasyTouchGestureEventArgs
    {
        public OnSimpleTapEventArgs(Gesture gesture) : base(gesture)
        {
        }
    }
}
