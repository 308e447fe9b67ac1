/*
 * Converts character models to and from the save format. Eight root-motion and move-to-point
 * fields are written under keys named after their members, each followed by a comma, and then the
 * inherited entity fields follow through AppendBase. FillFromJson reads the same eight keys in the
 * same order before calling FillBaseFromJson. A field added to one method has to be added to the
 * other under the same key.
 */
using DRARITEC.EntitySystem.Models;
using DRARITEC.ElreVex.Models;

namespace DRARITEC.ElreVex.Core.Saves
{
    public class CharModelParser : InheritanceParser<CharModel, EntityFullModel>
    {
        public override void ToJson(CharModel obj, SerializationContext context)
        {
            context.Write(nameof(obj.EnableRootMotion), obj.EnableRootMotion);
            context.WriteComma();
            context.Write(nameof(obj.IsRunningToPoint), obj.IsRunningToPoint);
            context.WriteComma();
            // Keys come from nameof, so renaming a model member also renames its saved key, and
            // data written under the old name will no longer match it.
            context.Write(nameof(obj.DestinationPoint), obj.DestinationPoint);
            context.WriteComma();
            context.Write(nameof(obj.StoppingDistance), obj.StoppingDistance);
            context.WriteComma();
            context.Write(nameof(obj.LookAtPointOnArrival), obj.LookAtPointOnArrival);
            context.WriteComma();
            context.Write(nameof(obj.PointToLookAt), obj.PointToLookAt);
            context.WriteComma();
            context.Write(nameof(obj.LookTweenDuration), obj.LookTweenDuration);
            context.WriteComma();
            context.Write(nameof(obj.AdaptRotationForNavMesh), obj.AdaptRotationForNavMesh);
            context.WriteComma();
            AppendBase(obj, context);
        }

        public override void FillFromJson(CharModel obj, DeserializationContext context)
        {
            obj.EnableRootMotion = context.ReadBool(nameof(obj.EnableRootMotion));
            obj.IsRunningToPoint = context.ReadBool(nameof(obj.IsRunningToPoint));
            obj.DestinationPoint = context.ReadVector3(nameof(obj.DestinationPoint));
            obj.StoppingDistance = context.ReadFloat(nameof(obj.StoppingDistance));
            obj.LookAtPointOnArrival = context.ReadBool(nameof(obj.LookAtPointOnArrival));
            obj.PointToLookAt = context.ReadVector3(nameof(obj.PointToLookAt));
            obj.LookTweenDuration = context.ReadFloat(nameof(obj.LookTweenDuration));
            obj.AdaptRotationForNavMesh = context.ReadBool(nameof(obj.AdaptRotationForNavMesh));
            // Base fields are filled last, mirroring ToJson, where they are appended after the
            // character fields.
            FillBaseFromJson(obj, context);
        }

        public override CharModel GetObjectInstance() => new CharModel();
    }
}
