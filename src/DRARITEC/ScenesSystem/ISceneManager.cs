/*
 * Declares a lookup from a SceneModel to a scene name string.
 */
namespace DRARITEC.ScenesSystem
{
    public interface ISceneManager
    {
        string GetSceneName(SceneModel model);
    }
}
