/*
 * Saves which entities are placed in a location: the location id plus a list of full entity
 * models, which is read back with ReadList.
 */
using DRARITEC.EntitySystem.Models;
using DRARITEC.ElreVex.Core.Locations;

namespace DRARITEC.ElreVex.Core.Saves
{
    public class LocationEntitiesPairParser : BaseParser<LocationEntitiesPair>
    {
        public override void ToJson(LocationEntitiesPair obj, SerializationContext context)
        {
            context.Write("LocationId", obj.LocationId);
            context.WriteComma();
            context.Write("EntitiesOnLocation", obj.EntitiesOnLocation);
        }

        public override void FillFromJson(LocationEntitiesPair obj, DeserializationContext context)
        {
            // The location id comes back as an int cast to SceneId.
            obj.LocationId = (ScenesSystem.SceneId)context.ReadInt("LocationId");
            obj.EntitiesOnLocation = context.ReadList<EntityFullModel>("EntitiesOnLocation");
        }

        public override LocationEntitiesPair GetObjectInstance() => new LocationEntitiesPair();
    }
}
