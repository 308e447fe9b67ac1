// Stands in for the game's android.app.Activity: runOnUiThread runs the runnable (the device's UI thread
// is the calling thread here).
namespace UnityEngine.Android
{
    public sealed class Activity
    {
        public void RunOnUiThread(AndroidJavaRunnable runnable)
        {
            runnable();
        }
    }
}
