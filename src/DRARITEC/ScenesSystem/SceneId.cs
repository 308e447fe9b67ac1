/*
 * Scene ids without explicit numbers, so None is 0 and LOC_Cliffs is 10; inserting a member shifts
 * later values.
 */
namespace DRARITEC.ScenesSystem
{
    public enum SceneId
    {
        None,
        Start,
        LOC_Glade_Test,
        PreloadPermission,
        LOC_Swamp,
        LOC_Tutorial,
        LOC_Holmoles,
        LOC_Hub,
        Empty,
        LOC_ExampleQuest1,
        LOC_Cliffs
    }
}
