// Stands in for the Java class com.unity3d.player.UnityPlayer: holds the game's activity.
namespace UnityEngine.Android
{
    [JavaClass("com.unity3d.player.UnityPlayer")]
    public static class UnityPlayer
    {
        public static Activity CurrentActivity { get; } = new Activity();
    }
}
