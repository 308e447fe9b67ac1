/*
 * Saves a dialog-location pair as four literal keys and rebuilds it. The nested RepeatableDialog
 * is read as a whole DialogData object, and both methods use the same key order.
 */
using DRARITEC.ElreVex.Models;

namespace DRARITEC.ElreVex.Core.Saves
{
    public class DialogLocationPairParser : BaseParser<DialogLocationPair>
    {
        public override void ToJson(DialogLocationPair obj, SerializationContext context)
        {
            context.Write("SceneId", obj.SceneId);
            context.WriteComma();
            context.Write("QuestId", obj.QuestId);
            context.WriteComma();
            // The key keeps the spelling of the HidenByDefault member. Changing the literal here
            // means changing it in FillFromJson and in any existing save data as well.
            context.Write("HidenByDefault", obj.HidenByDefault);
            context.WriteComma();
            context.Write("RepeatableDialog", obj.RepeatableDialog);
        }

        public override void FillFromJson(DialogLocationPair obj, DeserializationContext context)
        {
            // Scene and quest ids are read as ints and cast back to their enums.
            obj.SceneId = (ScenesSystem.SceneId)context.ReadInt("SceneId");
            obj.QuestId = (NodeQuestSystem.Quests.QuestIDs)context.ReadInt("QuestId");
            obj.HidenByDefault = context.ReadBool("HidenByDefault");
            obj.RepeatableDialog = context.ReadObject<NodeQuestSystem.Data.DialogData>("RepeatableDialog");
        }

        public override DialogLocationPair GetObjectInstance() => new DialogLocationPair();
    }
}
