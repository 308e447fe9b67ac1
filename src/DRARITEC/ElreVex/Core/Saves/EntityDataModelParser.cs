
/*
 * Writes an entity data record as seven literal keys, with no base parser behind it. On load it
 * restores the record by assigning every field of the instance GetObjectInstance creates.
 */
namespace DRARITEC.ElreVex.Core.Saves
{
    public class EntityDataModelParser : BaseParser<EntitySystem.EntityDataModel>
    {
        public override void ToJson(EntitySystem.EntityDataModel obj, SerializationContext context)
        {
            context.Write("EntityId", obj.EntityId);
            context.WriteComma();
            context.Write("EntityIDsStr", obj.EntityIDsStr);
            context.WriteComma();
            context.Write("ComponentsRolled", obj.ComponentsRolled);
            context.WriteComma();
            context.Write("StatesRolled", obj.StatesRolled);
            context.WriteComma();
            context.Write("EntityType", obj.EntityType);
            context.WriteComma();
            context.Write("BundleName", obj.BundleName);
            context.WriteComma();
            context.Write("PrefabName", obj.PrefabName);
        }

        public override void FillFromJson(EntitySystem.EntityDataModel obj, DeserializationContext context)
        {
            // Entity id and entity type are both stored as ints and cast back to their enums.
            obj.EntityId = (EntitySystem.EntityIDs)context.ReadInt("EntityId");
            obj.EntityIDsStr = context.ReadString("EntityIDsStr");
            obj.ComponentsRolled = context.ReadBool("ComponentsRolled");
            obj.StatesRolled = context.ReadBool("StatesRolled");
            obj.EntityType = (EntitySystem.EntityType)context.ReadInt("EntityType");
            obj.BundleName = context.ReadString("BundleName");
            obj.PrefabName = context.ReadString("PrefabName");
        }

        /// <summary>
        /// The constructor requires a type and a number. FillFromJson then assigns EntityType and
        /// the other fields, so the VirtualCamera argument does not outlast a load through this
        /// parser.
        /// </summary>
        public override EntitySystem.EntityDataModel GetObjectInstance() => new EntitySystem.EntityDataModel(EntitySystem.EntityType.VirtualCamera, 0);
    }
}
