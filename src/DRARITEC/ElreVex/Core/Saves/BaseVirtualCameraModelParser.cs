/*
 * Writes the default-camera flag of a camera entity model and hands every inherited entity field
 * to the base parser through AppendBase. On load the flag is read first, then the base fields, so
 * the two methods keep the same order.
 */
using DRARITEC.EntitySystem.Models;
using DRARITEC.ElreVex.Models;

namespace DRARITEC.ElreVex.Core.Saves
{
    /// <summary>
    /// Abstract model, so GetObjectInstance makes nothing; the concrete camera types are created by
    /// their own parsers.
    /// </summary>
    public class BaseVirtualCameraModelParser : InheritanceParser<BaseVirtualCameraModel, EntityFullModel>
    {
        public override void ToJson(BaseVirtualCameraModel obj, SerializationContext context)
        {
            context.Write(nameof(obj.IsDefaultPlayerCamera), obj.IsDefaultPlayerCamera);
            context.WriteComma();
            // The comma written just above separates the flag from whatever AppendBase writes next
            // in the same object.
            AppendBase(obj, context);
        }

        public override void FillFromJson(BaseVirtualCameraModel obj, DeserializationContext context)
        {
            obj.IsDefaultPlayerCamera = context.ReadBool(nameof(obj.IsDefaultPlayerCamera));
            FillBaseFromJson(obj, context);
        }

        public override BaseVirtualCameraModel GetObjectInstance() => null;
    }
}
