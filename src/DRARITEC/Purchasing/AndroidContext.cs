/*
 * Gets the running Unity activity through the Java bridge and posts C# delegates to its Android UI
 * thread, where the billing proxy sends most native calls.
 */
namespace DRARITEC.Purchasing
{
   using System;
   using UnityEngine;

   public static class AndroidContext
   {
      public static AndroidJavaObject GetCurrentActivity()
      {
         var jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
         var jc_CurrentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
         return jc_CurrentActivity;
      }
      
      public static void RunOnUiThread(Action closure)
      {
         var jc_CurrentActivity = GetCurrentActivity();
         // The delegate is wrapped in an AndroidJavaRunnable, so it may run after this method has
         // returned.
         jc_CurrentActivity.Call("runOnUiThread", new AndroidJavaRunnable(closure.Invoke));
      }
   }
}
