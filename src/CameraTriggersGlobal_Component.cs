using UnityEngine;

/// <summary>
/// The camera triggers of the location, kept on the "_uScript" master object. CameraTriggersCollect
/// fills the list and CameraTriggerCheck looks entered triggers up in it.
/// </summary>
public class CameraTriggersGlobal_Component : MonoBehaviour
{
    public GameObject[] CameraTriggers = new GameObject[0];
}
