/*
 * Saves a spawner's list of contained entity models ahead of its base entity fields. On load the
 * list from ReadList is assigned over the empty list that the model's field initializer creates.
 */
using DRARITEC.EntitySystem.Models;
using DRARITEC.ElreVex.Models;

namespace DRARITEC.ElreVex.Core.Saves
{
    public class SpawnerModelParser : InheritanceParser<SpawnerModel, EntityFullModel>
    {
        public override void ToJson(SpawnerModel obj, SerializationContext context)
        {
            context.Write(nameof(obj.EntitiesOnSpawner), obj.EntitiesOnSpawner);
            context.WriteComma();
            AppendBase(obj, context);
        }

        public override void FillFromJson(SpawnerModel obj, DeserializationContext context)
        {
            obj.EntitiesOnSpawner = context.ReadList<EntityFullModel>(nameof(obj.EntitiesOnSpawner));
            FillBaseFromJson(obj, context);
        }

        public override SpawnerModel GetObjectInstance() => new SpawnerModel();
    }
}
