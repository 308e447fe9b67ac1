/*
 * Saves a special action's character id and collider radius before the inherited entity fields,
 * and reads them back in the same order.
 */
using DRARITEC.EntitySystem.Models;
using DRARITEC.ElreVex.Models;

namespace DRARITEC.ElreVex.Core.Saves
{
    public class SpecialActionModelParser : InheritanceParser<SpecialActionModel, EntityFullModel>
    {
        public override void ToJson(SpecialActionModel obj, SerializationContext context)
        {
            context.Write(nameof(obj.CharacterId), obj.CharacterId);
            context.WriteComma();
            context.Write(nameof(obj.ColliderRadius), obj.ColliderRadius);
            context.WriteComma();
            AppendBase(obj, context);
        }

        public override void FillFromJson(SpecialActionModel obj, DeserializationContext context)
        {
            // The character id is read as an int and cast to EntityIDs.
            obj.CharacterId = (EntitySystem.EntityIDs)context.ReadInt(nameof(obj.CharacterId));
            // The loaded radius replaces the field initializer's default of 4.
            obj.ColliderRadius = context.ReadFloat(nameof(obj.ColliderRadius));
            FillBaseFromJson(obj, context);
        }

        public override SpecialActionModel GetObjectInstance() => new SpecialActionModel();
    }
}
