// Stands in for Unity's RuntimeAnimatorController: the asset an Animator plays, here only its states.
namespace UnityEngine
{
    public class RuntimeAnimatorController : Object
    {
        public AnimatorControllerState[] states = new AnimatorControllerState[0];
    }
}
