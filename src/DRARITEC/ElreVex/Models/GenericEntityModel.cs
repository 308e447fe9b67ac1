/*
 * Entity model with no fields of its own beyond EntityFullModel.
 */
using DRARITEC.EntitySystem.Models;

namespace DRARITEC.ElreVex.Models
{
    [System.Serializable]
    public class GenericEntityModel : EntityFullModel
    {
    }
}
