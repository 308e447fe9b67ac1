/*
 * Logging wrappers marked Conditional on UNITY_EDITOR: when that symbol is not defined, the
 * compiler drops every call along with its argument evaluation.
 */
using System.Diagnostics;
using UnityEngine;

public static class EditorDebug
{
    [Conditional("UNITY_EDITOR")]
    public static void Log(object msg, Object context = null) { UnityEngine.Debug.Log(msg, context); }
 
    [Conditional("UNITY_EDITOR")]
    public static void LogError(object msg, Object context = null) { UnityEngine.Debug.LogError(msg, context); }
 
    [Conditional("UNITY_EDITOR")]
    public static void LogWarning(object msg, Object context = null) { UnityEngine.Debug.LogWarning(msg, context); }
}
