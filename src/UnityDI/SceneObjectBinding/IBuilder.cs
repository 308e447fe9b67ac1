/*
 * Declares BuildUp, which takes a scene object typed only as object and returns nothing.
 */
namespace UnityDI.SceneObjectBinding
{
    public interface IBuilder
    {
        void BuildUp(object sceneObject);
    }
}
