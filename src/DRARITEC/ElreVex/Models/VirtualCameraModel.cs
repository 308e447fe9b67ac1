/*
 * Camera entity model with no fields beyond the base camera model.
 */
namespace DRARITEC.ElreVex.Models
{
    [System.Serializable]
    public class VirtualCameraModel : BaseVirtualCameraModel
    {
    }
}
