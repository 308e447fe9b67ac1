/*
 * Adds the IsActive flag on top of the character parser chain. It is written first, then
 * everything the CharModel parser writes through AppendBase, and it is read back in that same
 * order.
 */
using DRARITEC.ElreVex.Models;

namespace DRARITEC.ElreVex.Core.Saves
{
    public class PlayableCharModelParser : InheritanceParser<PlayableCharModel, CharModel>
    {
        public override void ToJson(PlayableCharModel obj, SerializationContext context)
        {
            context.Write(nameof(obj.IsActive), obj.IsActive);
            context.WriteComma();
            AppendBase(obj, context);
        }

        public override void FillFromJson(PlayableCharModel obj, DeserializationContext context)
        {
            obj.IsActive = context.ReadBool(nameof(obj.IsActive));
            FillBaseFromJson(obj, context);
        }

        public override PlayableCharModel GetObjectInstance() => new PlayableCharModel();
    }
}
