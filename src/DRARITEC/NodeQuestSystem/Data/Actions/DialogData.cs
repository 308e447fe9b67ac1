/*
 * Serializable quest data holding a list of DialogData entries and a WaitForDialogEnd flag that
 * defaults to true. Alongside it is a position data type with a Hiden flag that also defaults to
 * true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.Data.Actions
{
    [Serializable]
    public class DialogQuestData : QuestData
    {
        public bool WaitForDialogEnd = true;

        //---------------------------Dialogs------------------

        public List<DialogData> Dialogs = new List<DialogData>();

        public override QuestData Clone()
        {
            // The copy gets its own list filled with each entry's Clone result, so it does not
            // share the source's list.
            var questData = (DialogQuestData)base.Clone();
            questData.Dialogs = new List<DialogData>(Dialogs.Select(x => x.Clone()));
            return questData;
        }
    }

    [Serializable]
    public class DialogPositionData : QuestData
    {
        public bool Hiden = true;
    }
}
