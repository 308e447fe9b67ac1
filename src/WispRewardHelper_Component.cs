using UnityEngine;

/// <summary>
/// The reward objects of a wisp: the animators the wisp graphs drive and the objects they switch.
/// </summary>
public class WispRewardHelper_Component : MonoBehaviour
{
    public GameObject[] AnimatorList = new GameObject[0];
    public GameObject[] GameObjectList = new GameObject[0];
}
