/*
 * Saves a camera modifier's radius under a literal key, then hands the remaining entity fields to
 * the base parser. BlendCurve is neither written nor read here, so it does not come back through a
 * save and load done by this parser.
 */
using DRARITEC.EntitySystem.Models;
using DRARITEC.ElreVex.Models;

namespace DRARITEC.ElreVex.Core.Saves
{
    public class CameraModifierModelParser : InheritanceParser<CameraModifierModel, EntityFullModel>
    {
        public override void ToJson(CameraModifierModel obj, SerializationContext context)
        {
            // The key is a literal rather than nameof, so renaming the Radius member does not
            // change the saved key.
            context.Write("Radius", obj.Radius);
            context.WriteComma();
            AppendBase(obj, context);
        }

        public override void FillFromJson(CameraModifierModel obj, DeserializationContext context)
        {
            obj.Radius = context.ReadFloat("Radius");
            FillBaseFromJson(obj, context);
        }

        public override CameraModifierModel GetObjectInstance() => new CameraModifierModel();
    }
}
