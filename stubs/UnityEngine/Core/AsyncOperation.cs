// Stands in for UnityEngine.AsyncOperation: a background operation that completes on a later frame.
namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; private set; }

        public float progress { get; internal set; }

        public bool allowSceneActivation { get; set; } = true;

        public int priority { get; set; }

        internal void Complete()
        {
            isDone = true;
            progress = 1f;
        }
    }
}
