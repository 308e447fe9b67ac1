// Stands in for UnityEngine.ILogger: Debug.unityLogger, which can be switched off.
namespace UnityEngine
{
    public interface ILogger
    {
        bool logEnabled { get; set; }
    }
}
