/*
 * Builds full Java class and interface names by putting a fixed package name in front of the given
 * name.
 */
namespace DRARITEC.Purchasing
{
   public static class Package
   {
      public static string NameOf(string className)
      {
         return _topLevelPackageName + "." + className; 
      }

      private static string _topLevelPackageName = "com.obbevio.draritec.purchasing.android.googleplay.billing.unity.monointerface"; 
   }
}
