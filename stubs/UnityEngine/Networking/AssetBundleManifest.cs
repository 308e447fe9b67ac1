// Stands in for UnityEngine.AssetBundleManifest: the build's list of bundles (only passed along, never read).
namespace UnityEngine
{
    public class AssetBundleManifest : Object
    {
    }
}
