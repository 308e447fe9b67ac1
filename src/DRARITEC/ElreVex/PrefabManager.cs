/*
 * An empty SceneObject subclass that adds no members or behaviour of its own.
 */
using UnityDI.SceneObjectBinding;

namespace DRARITEC.ElreVex
{
    public class PrefabManager : SceneObject
    {
    }
}
