/*
 * Links a scene and a quest with a repeatable dialog and a hidden-by-default flag.
 */
using System;
using DRARITEC.NodeQuestSystem.Data;
using DRARITEC.NodeQuestSystem.Quests;
using DRARITEC.ScenesSystem;
using Newtonsoft.Json;

namespace DRARITEC.ElreVex.Models
{
    [Serializable]
    public class DialogLocationPair
    {
        public SceneId SceneId;
        public QuestIDs QuestId;
        public DialogData RepeatableDialog;
        public bool HidenByDefault;

        /// <summary>
        /// Copies the value fields and calls Clone on the dialog when one is set. A null dialog
        /// stays null in the copy.
        /// </summary>
        public DialogLocationPair Clone()
        {
            return new DialogLocationPair
            {
                SceneId = SceneId,
                QuestId = QuestId,
                HidenByDefault = HidenByDefault,
                RepeatableDialog = RepeatableDialog == null ? null : RepeatableDialog.Clone()
            };
        }
    }
}
