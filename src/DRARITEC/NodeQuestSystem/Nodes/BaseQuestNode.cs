/*
 * Base for quest nodes. Each node copies the QuestId of the quest canvas it is created on and
 * copies it again on every draw. Subclasses expose their quest data through BaseQuestData.
 */
using DRARITEC.NodeQuestSystem.Canvas;
using DRARITEC.NodeQuestSystem.Data;
using DRARITEC.NodeQuestSystem.Quests;
using NodeEditorFramework;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.Nodes
{
    public abstract class BaseQuestNode : Node
    {
        private QuestSystemCanvasType _canvas;
        
        public QuestIDs QuestId;

        public QuestSystemCanvasType QuestCanvas
        {
            // Reads the editor's current canvas on every access. When that canvas is not a
            // QuestSystemCanvasType, it logs an error and returns null.
            get
            {
                _canvas = NodeEditor.curNodeCanvas as QuestSystemCanvasType;

                if (_canvas == null)
                {
                    Debug.LogError("[BaseQuestNode] Canvas is null");
                }

                return _canvas;
            }
        }

        public override void NodeGUI()
        {
            base.NodeGUI();
            QuestId = QuestCanvas.QuestId;
        }

        protected override void OnCreate()
        {
            base.OnCreate();
            
            QuestId = QuestCanvas.QuestId;
        }

        public abstract QuestData BaseQuestData { get; }
    }
}
