// Stands in for UnityEngine.RuntimeInitializeLoadType.
namespace UnityEngine
{
    public enum RuntimeInitializeLoadType
    {
        AfterSceneLoad,
        BeforeSceneLoad
    }
}
