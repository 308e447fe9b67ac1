/*
 * Stores an entity id and type together and reads each back.
 */
namespace DRARITEC.EntitySystem.Controllers
{
    public interface ITypeAndIdHandler
    {
        void SetIdAndType(EntityIDs id, EntityType entityType);
        EntityIDs GetEntityId();
        EntityType GetEntityType();
    }
}
