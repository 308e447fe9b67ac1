/*
 * Writes the five dialog fields under literal keys and reads them back. There is no base parser,
 * so the last Write has no trailing comma.
 */
using DRARITEC.NodeQuestSystem.Data;

namespace DRARITEC.ElreVex.Core.Saves
{    
    public class DialogDataParser : BaseParser<DialogData>
    {
        public override void ToJson(DialogData obj, SerializationContext context)
        {
            context.Write("LocalizationKey", obj.LocalizationKey);
            context.WriteComma();
            context.Write("CharacterId", obj.CharacterId);
            context.WriteComma();
            context.Write("Manual", obj.Manual);
            context.WriteComma();
            context.Write("ManualText", obj.ManualText);
            context.WriteComma();
            context.Write("IsRepeatable", obj.IsRepeatable);
        }

        public override void FillFromJson(DialogData obj, DeserializationContext context)
        {
            obj.LocalizationKey = context.ReadString("LocalizationKey");
            // CharacterId comes back as an int cast to EntityIDs. A C# enum cast does not check
            // the value, so a number that matches no member still loads unchanged.
            obj.CharacterId = (EntitySystem.EntityIDs)context.ReadInt("CharacterId");
            obj.Manual = context.ReadBool("Manual");
            obj.ManualText = context.ReadString("ManualText");
            obj.IsRepeatable = context.ReadBool("IsRepeatable");
        }

        public override DialogData GetObjectInstance() => new DialogData();
    }
}
