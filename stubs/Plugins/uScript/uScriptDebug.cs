// Stands in for uScript's uScriptDebug: node log lines, handed to the engine's log.
using UnityEngine;

public static class uScriptDebug
{
    public enum Type
    {
        Message,
        Warning,
        Error
    }

    public static void Log(string message, Type type = Type.Message)
    {
        if (type == Type.Error)
        {
            Debug.LogError(message);
        }
        else if (type == Type.Warning)
        {
            Debug.LogWarning(message);
        }
        else
        {
            Debug.Log(message);
        }
    }
}
