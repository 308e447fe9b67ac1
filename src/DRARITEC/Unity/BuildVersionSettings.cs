/*
 * Asset made from the editor menu that holds a build file path, Assets/Resources/Version.txt by
 * default, and an integer branch id, 1 by default.
 */
using UnityEngine;
namespace DRARITEC.Unity
{
    [CreateAssetMenu(fileName = "BuildVersionSettings", menuName = "BuildVersion/New BuildVersionSettings")]
    public class BuildVersionSettings: ScriptableObject
    {
        public string BuildFilePath = "Assets/Resources/Version.txt";
        public int BranchId = 1;
    }
}
