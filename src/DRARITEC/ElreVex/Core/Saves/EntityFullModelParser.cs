/*
 * Parser for the fields shared by every placed entity: identity, parent link, state, status,
 * location, local transform and the nested data record. The InheritanceParser types in this folder
 * name EntityFullModel as their base, write their own keys and a comma, then call AppendBase. That
 * is why this ToJson ends without a trailing comma.
 */
using DRARITEC.EntitySystem.Models;
using DRARITEC.EntitySystem.States;

namespace DRARITEC.ElreVex.Core.Saves
{
    public class EntityFullModelParser : BaseParser<EntityFullModel>
    {
        public override void ToJson(EntityFullModel obj, SerializationContext context)
        {
            // Written keys come from nameof, but FillFromJson reads literal strings. Renaming a
            // member therefore changes the written key but not the read one, and both sides have
            // to change together.
            context.Write(nameof(obj.EntitiyGuid), obj.EntitiyGuid);
            context.WriteComma();
            context.Write(nameof(obj.ParentGuid), obj.ParentGuid);
            context.WriteComma();
            context.Write(nameof(obj.CurrentState), obj.CurrentState);
            context.WriteComma();
            context.Write(nameof(obj.CurrentStatus), obj.CurrentStatus);
            context.WriteComma();
            context.Write(nameof(obj.RunStateImmediate), obj.RunStateImmediate);
            context.WriteComma();
            context.Write(nameof(obj.LocationId), obj.LocationId);
            context.WriteComma();
            context.Write(nameof(obj.LocalPosition), obj.LocalPosition);
            context.WriteComma();
            context.Write(nameof(obj.LocalRotation), obj.LocalRotation);
            context.WriteComma();
            context.Write(nameof(obj.Scale), obj.Scale);
            context.WriteComma();
            // DataModel is the last key and is written as a nested object. The reader asks for it
            // back as an EntityDataModel.
            context.Write(nameof(obj.DataModel), obj.DataModel);
        }

        public override void FillFromJson(EntityFullModel obj, DeserializationContext context)
        {
            obj.EntitiyGuid = context.ReadString("EntitiyGuid");
            obj.ParentGuid = context.ReadString("ParentGuid");
            // State, status and location are stored as ints and cast back to their enums without
            // range checks.
            obj.CurrentState = (EntitiesStates)context.ReadInt("CurrentState");
            obj.CurrentStatus = (EntitySystem.EntityStatus)context.ReadInt("CurrentStatus");
            obj.RunStateImmediate = context.ReadBool("RunStateImmediate");
            obj.LocationId = (ScenesSystem.SceneId)context.ReadInt("LocationId");
            obj.LocalPosition = context.ReadVector3("LocalPosition");
            // Rotation round-trips as a quaternion, while position and scale are vectors.
            obj.LocalRotation = context.ReadQuaternion("LocalRotation");
            obj.Scale = context.ReadVector3("Scale");
            obj.DataModel = context.ReadObject<EntitySystem.EntityDataModel>("DataModel");
        }

        public override EntityFullModel GetObjectInstance() => new EntityFullModel();
    }
}
