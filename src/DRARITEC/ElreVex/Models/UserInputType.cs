/*
 * Kinds of user input: all input at once, touch, player movement, scene interaction, UI and scene
 * buttons.
 */
namespace DRARITEC.ElreVex.Models
{
    public enum UserInputType
    {
        All,
        TouchInput,
        PlayerMovementInput,
        PlayerSceneInteraction,
        Ui,
        SceneButtons
    }
}
