/*
 * Defines a value connection type with the identifier "QuestData" whose ports carry QuestData
 * objects and are drawn in cyan.
 */
using System;
using NodeEditorFramework;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.Connections
{
    public class QuestDataConnectionType : ValueConnectionType
    {
        public override string Identifier
        {
            get { return "QuestData"; }
        }

        public override Color Color
        {
            get { return Color.cyan; }
        }

        public override Type Type
        {
            get { return typeof(Data.QuestData); }
        }
    }
}
