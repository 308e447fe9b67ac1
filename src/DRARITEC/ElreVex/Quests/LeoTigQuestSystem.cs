/*
 * Pauses each quest whose model is tied to a scene other than the current one, while quests whose
 * scene is SceneId.None are never held. OnLocationFullyLoaded applies this to every runnable quest
 * against the loaded scene. SetInitPauseFlag applies it to a single quest using the current scene
 * from ScenesSystemController. IsQuestPaused only computes the result without storing it.
 */
using UnityDI;
using UnityDI.SceneObjectBinding;
using UnityEngine;
using DRARITEC.NodeQuestSystem;
using DRARITEC.ScenesSystem;

namespace DRARITEC.ElreVex.Quests
{
    public class LeoTigQuestSystem : QuestSystem
    {
        [Dependency]
        public ScenesSystemController ScenesSystemController { get; set; }

        public void OnLocationFullyLoaded(SceneId sceneId) {
            foreach (var quest in Quests) {
                if (quest == null || quest.QuestData == null) continue;
                if (!quest.QuestData.IsRunnable) continue;

                // For example, a quest bound to scene A is held when B loads and released when A
                // loads, while a None quest stays running in both.
                var holdFlag = quest.QuestModel.SceneId != sceneId && quest.QuestModel.SceneId != SceneId.None;
                SetQuestPaused(quest.QuestData.QuestId, holdFlag);
            }
        }

        protected override void SetInitPauseFlag(Quest quest) {
            if (quest == null || quest.QuestModel == null) return;

            var currentSceneId = ScenesSystemController.GetCurrentSneneId();
            var holdFlag = quest.QuestModel.SceneId != currentSceneId && quest.QuestModel.SceneId != SceneId.None;
            SetQuestPaused(quest.QuestData.QuestId, holdFlag);
        }

        protected override bool IsQuestPaused(Quest quest) {
            var currentSceneId = ScenesSystemController.GetCurrentSneneId();
            var holdFlag = quest.QuestModel.SceneId != currentSceneId && quest.QuestModel.SceneId != SceneId.None;
            return holdFlag;
        }
    }
}
