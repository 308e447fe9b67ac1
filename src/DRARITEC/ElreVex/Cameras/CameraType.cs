/*
 * Two kinds of camera, one for the player and one for cutscenes.
 */
namespace DRARITEC.ElreVex.Cameras
{
    public enum CameraType
    {
        Player,
        Cutscene,
    }
}
