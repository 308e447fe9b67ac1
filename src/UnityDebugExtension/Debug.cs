namespace UnityDebugExtension
{
    /// <summary>
    /// The engine log, for messages dressed with rich-text tags such as string.Colored.
    /// </summary>
    public static class Debug
    {
        public static void LogWarning(object message)
        {
            UnityEngine.Debug.LogWarning(message);
        }
    }
}
