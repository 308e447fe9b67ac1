/*
 * Editor node that builds a list of dialog entries for a show-dialog action and maps to
 * DialogShowAction at run time. Each entry in QuestData.Dialogs has a slot at the same index in
 * three parallel lists: a character search state, a localization-key search state, and a pending
 * key picked in the popup. Refresh sizes and fills these lists, and RefreshByIndex loads the
 * options for one slot. DrawQuestData draws every entry and adds or removes entries and their
 * slots together, so the indexes stay aligned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRARITEC.EntitySystem;
using DRARITEC.NodeQuestSystem.Canvas;
using DRARITEC.NodeQuestSystem.Data;
using DRARITEC.NodeQuestSystem.Data.Actions;
using DRARITEC.NodeQuestSystem.QuestActions.Actions;
using DRARITEC.Unity;
using NodeEditorFramework;
using NodeEditorFramework.Utilities;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.Nodes.Actions
{
    [Serializable]
    [Node(false, NodeUrl, new Type[] { typeof(QuestSystemCanvasType) })]
    public class DialogNode : QuestNode<DialogQuestData>, IGetActionType
    {
        #region STATIC

        private const string NodeUrl = "Quest/Actions/DialogShow";
        private string _id = "DialogNode";

        #endregion

        // One search state per dialog entry, at the same index as QuestData.Dialogs.
        private List<PopupSearchState<string>> _localizationSearchState;

        private List<PopupSearchState<EntityIDs>> _characterSearchState;

        // Keys picked in the popup but not yet committed; Select key copies the key at the same
        // index into that dialog's LocalizationKey.
        private List<string> _selectedLocalizationKey;

        [ValueConnectionKnob("Value", Direction.In, "QuestData", ConnectionCount.Single, NodeSide.Left)]
        public ValueConnectionKnob InputKnob;

        [ValueConnectionKnob("Value", Direction.Out, "QuestData", ConnectionCount.Single, NodeSide.Right)]
        public ValueConnectionKnob OutputKnob;

        public override string GetID => _id;
        public override string Title => "Show Dialog";

        public override string HelpUrl =>
            "https://docs.example/wiki/pages/444399716/Dialog+Node";

        public override string Tooltip => "Показывает диалог с указаным текстом или по указаному локализационому ключу";

        protected override void CreateQuestData()
        {
            QuestData = new DialogQuestData() {Comment = "New show dialog"};
        }

        protected override void SetNodeColor()
        {
            backgroundColor = UnityEngine.Color.yellow;
        }

        // A state list is recreated only when it is null or empty, so existing states survive
        // repeated calls. CreateList gets the dialog count so each entry has a slot. After sizing,
        // every index is refreshed.
        public override void Refresh()
        {
            base.Refresh();

            // Dialogs can be null in older data, so the list is created before sizing the states.
            if (QuestData.Dialogs == null)
                QuestData.Dialogs = new List<DialogData>();

            if (_characterSearchState == null || _characterSearchState.Count == 0)
                _characterSearchState = PopupSearchState<EntityIDs>.CreateList(QuestData.Dialogs.Count);

            if (_localizationSearchState == null || _localizationSearchState.Count == 0)
                _localizationSearchState = PopupSearchState<string>.CreateList(QuestData.Dialogs.Count);

            // Starts with one empty string per dialog; RefreshByIndex then overwrites each with
            // the saved LocalizationKey.
            if (_selectedLocalizationKey == null)
                _selectedLocalizationKey = QuestData.Dialogs.Select(x => string.Empty).ToList();

            for (var i = 0; i < QuestData.Dialogs.Count; i++)
            {
                RefreshByIndex(i);
            }
        }

        // Loads one slot: the character options are the Character IDs followed by the
        // PlaybleCharacter IDs, and the key options come from the canvas after RefreshLocKeys. The
        // pending key is reset to the saved key so the popup starts on the current value. The
        // index must already exist in all three lists.
        private void RefreshByIndex(int index)
        {
            QuestCanvas.RefreshLocKeys();
            _characterSearchState[index].DisplayedOptions = EntitySystemTools.GetEntitiesIDsByType(EntityType.Character)
                    .Concat(EntitySystemTools.GetEntitiesIDsByType(EntityType.PlaybleCharacter)).ToList();
            _localizationSearchState[index].DisplayedOptions = QuestCanvas.LocalizationKeys;

            _selectedLocalizationKey[index] = (QuestData.Dialogs[index].LocalizationKey);

            _characterSearchState[index].UpdateState();
            _localizationSearchState[index].UpdateState();
        }
        
        public override void NodeGUI()
        {
            GUILayout.BeginVertical();
            GUILayout.BeginHorizontal();
            RTEditorGUI.Label(GUIContent.none);
            OutputKnob.SetPosition();
            RTEditorGUI.Label(GUIContent.none);
            InputKnob.SetPosition();
            GUILayout.EndHorizontal();

            if (GUI.changed)
            {
                NodeEditor.curNodeCanvas.OnNodeChange(this);
            }

            DrawQuestData();

            GUILayout.EndVertical();
        }

        protected override void DrawQuestData()
        {
            base.DrawQuestData();

            if (QuestData == null)
                return;

            // If any list is missing, a full Refresh runs first, because the loop below indexes
            // all three lists.
            if (_characterSearchState == null || _localizationSearchState == null || _selectedLocalizationKey == null)
            {
                Refresh();
            }

            QuestData.WaitForDialogEnd = RTEditorGUI.Toggle(QuestData.WaitForDialogEnd,
                new GUIContent("Wait for dialog end", "Если этот флаг равен true, то система не станет ждать конца диалога"));
            
            RTEditorGUI.Separator();
            for (int i = 0; i < QuestData.Dialogs.Count; i++)
            {
                DialogData dialog = QuestData.Dialogs[i];

                // With no character IDs, a label replaces the popup and CharacterId is left
                // unchanged.
                if (_characterSearchState[i].DisplayedOptions.Count > 0)
                    dialog.CharacterId =
                        CustomControls.PopupSearch<EntityIDs>("Character", dialog.CharacterId,
                            _characterSearchState[i]);
                else
                    RTEditorGUI.Label(new GUIContent("No characters!"));

                // Only one dialog stays repeatable. When this entry is switched on, the first
                // other repeatable entry is switched off. For example, if entry 0 is repeatable
                // and the user ticks entry 2, entry 0 is cleared and entry 2 is set.
                var changeRepeatable = RTEditorGUI.Toggle(dialog.IsRepeatable, new GUIContent("Is Repeatable"));

                if (changeRepeatable && !dialog.IsRepeatable &&
                    QuestData.Dialogs.FirstOrDefault(x => x.IsRepeatable && x != dialog) is
                        { } otherRepeacleDialog)
                    otherRepeacleDialog.IsRepeatable = false;

                dialog.IsRepeatable = changeRepeatable;

                dialog.Manual = RTEditorGUI.Toggle(dialog.Manual,
                    new GUIContent("Set text manually", "Set on if you want write dialog by yourself"));

                // Manual entries edit ManualText, and the rest use a localization key. Both values
                // stay stored; the toggle only decides which one is shown.
                if (dialog.Manual)
                {
                    dialog.ManualText =
                        RTEditorGUI.TextField(new GUIContent("Dialog"), dialog.ManualText);
                }
                else
                {
                    // The popup changes only the pending key; the dialog's LocalizationKey changes
                    // only when Select key is pressed.
                    _selectedLocalizationKey[i] = CustomControls.PopupSearch("Localization keys", _selectedLocalizationKey[i], _localizationSearchState[i]);
                  

                    if (GUILayout.Button("Select key"))
                    {
                        dialog.LocalizationKey = _selectedLocalizationKey[i];
                    }

                    if (!string.IsNullOrEmpty(dialog.LocalizationKey))
                        RTEditorGUI.Label(new GUIContent($"LocKey: {dialog.LocalizationKey}"),
                            GUILayout.Width(400));
                }


                // Delete removes the entry and its slot from all three lists at the same index,
                // keeping them aligned.
                if (GUILayout.Button("Delete"))
                {
                    if (QuestData.Dialogs.Contains(dialog))
                    {
                        QuestData.Dialogs.RemoveAt(i);
                        _characterSearchState.RemoveAt(i);
                        _localizationSearchState.RemoveAt(i);
                        _selectedLocalizationKey.RemoveAt(i);
                    }
                }
            }
            
            RTEditorGUI.Separator();
            
            // Add appends a new DialogData and new matching slots, then loads the options for the
            // new last index.
            if (GUILayout.Button("Add"))
            {
                // Only Dialogs is null-checked here; the three slot lists exist by this point from
                // the Refresh above.
                if (QuestData.Dialogs == null)
                    QuestData.Dialogs = new List<DialogData>();

                QuestData.Dialogs.Add(new DialogData());
                _characterSearchState.Add(new PopupSearchState<EntityIDs>());
                _localizationSearchState.Add(new PopupSearchState<string>());
                _selectedLocalizationKey.Add(string.Empty);

                RefreshByIndex(QuestData.Dialogs.Count - 1);
            }
        }

        // Links this editor node to the runtime action that shows the dialogs.
        public Type GetActionType()
        {
            return typeof(DialogShowAction);
        }

        public override Vector2 MinSize => new Vector2(300, 80);
        public override bool AutoLayout => true;
    }
}
