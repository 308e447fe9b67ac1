using UnityEngine;

/// <summary>
/// Groups of an entity's render objects that the graphs show and hide together (RendererEnable and
/// RendererDisable pick a group by its number).
/// </summary>
public class RendererListHelper_Component : MonoBehaviour
{
    public GameObject[] RendererGroup1 = new GameObject[0];
    public GameObject[] RendererGroup2 = new GameObject[0];
    public GameObject[] RendererGroup4 = new GameObject[0];

    /// <summary>
    /// The group with the given number, or an empty list for a number without a group.
    /// </summary>
    public GameObject[] GetGroup(int group)
    {
        switch (group)
        {
            case 1: return RendererGroup1;
            case 2: return RendererGroup2;
            case 4: return RendererGroup4;
            default: return new GameObject[0];
        }
    }
}
