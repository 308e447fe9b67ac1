// Stands in for a state of Unity's animator controller: entered from any state when its trigger is set; once
// played through it goes on to the state named by next, if any; its StateMachineBehaviours sit on it alone.
namespace UnityEngine
{
    public class AnimatorControllerState
    {
        public string name = "";

        public string trigger = "";

        public string next = "";

        public StateMachineBehaviour[] behaviours = new StateMachineBehaviour[0];
    }
}
