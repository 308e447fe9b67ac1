// Stands in for uScript's master component: it sits on the "_uScript" object, and graphs find that object through LatestMaster.
using UnityEngine;

public class uScript_MasterComponent : MonoBehaviour
{
    private static GameObject _latestMaster;

    public static string Version
    {
        get { return "1.CMR"; }
    }

    public static GameObject LatestMaster
    {
        get
        {
            if (_latestMaster == null)
            {
                _latestMaster = GameObject.Find("/_uScript");
            }
            return _latestMaster;
        }
    }

    private void Awake()
    {
        _latestMaster = gameObject;
    }
}
