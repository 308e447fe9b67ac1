/*
 * Saves a portal's target scene and the local position and rotation of its target point, then the
 * inherited entity fields. It reads them back in the same order.
 */
using DRARITEC.EntitySystem.Models;
using DRARITEC.ElreVex.Models;

namespace DRARITEC.ElreVex.Core.Saves
{
    public class PortalModelParser : InheritanceParser<PortalModel, EntityFullModel>
    {
        public override void ToJson(PortalModel obj, SerializationContext context)
        {
            context.Write(nameof(obj.SceneId), obj.SceneId);
            context.WriteComma();
            context.Write(nameof(obj.PointLocalPosition), obj.PointLocalPosition);
            context.WriteComma();
            context.Write(nameof(obj.PointLocalRotation), obj.PointLocalRotation);
            context.WriteComma();
            AppendBase(obj, context);
        }

        public override void FillFromJson(PortalModel obj, DeserializationContext context)
        {
            // The scene id is read as an int and cast to SceneId.
            obj.SceneId = (ScenesSystem.SceneId)context.ReadInt(nameof(obj.SceneId));
            obj.PointLocalPosition = context.ReadVector3(nameof(obj.PointLocalPosition));
            // PointLocalRotation is a Vector3 in the model, so it is read with ReadVector3, unlike
            // the entity's own LocalRotation, which is a quaternion.
            obj.PointLocalRotation = context.ReadVector3(nameof(obj.PointLocalRotation));
            FillBaseFromJson(obj, context);
        }

        public override PortalModel GetObjectInstance() => new PortalModel();
    }
}
