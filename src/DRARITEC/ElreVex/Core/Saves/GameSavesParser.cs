/*
 * Parsers for the save tree: a save file is a bare JSON array of game states, each holding player
 * state, inventory, location entities and playlist pairs. Each ToJson writes its fields with
 * commas only between them. The matching FillFromJson reads the same keys in the same order, since
 * the reader has no key lookup, so the two field lists must be kept in step. Nested objects and
 * lists go back through the context, which finds their parsers in ParsersFactory.
 */
using System.Collections.Generic;
using DRARITEC.EntitySystem.Models;
using DRARITEC.ElreVex.Core.Locations;
using DRARITEC.ElreVex.Models;
using DRARITEC.ElreVex.MusicChange;
using DRARITEC.NodeQuestSystem.Quests.Model;

namespace DRARITEC.ElreVex.Core.Saves
{
    public class GameSaveParser : BaseParser<List<GameState>>
    {
        public override void ToJson(List<GameState> obj, SerializationContext context)
        {
            // With the List overload and an empty key this writes the bare array [{...},{...}]
            // with no key.
            context.Write(string.Empty, obj);
        }

        public override void FillFromJson(List<GameState> obj, DeserializationContext context)
        {
            // The target instance comes from GetObjectInstance before filling and can't be
            // replaced, so the read elements are copied into it.
            var list = context.ReadList<GameState>(string.Empty);
            foreach (var gameState in list)
            {
                obj.Add(gameState);
            }
        }

        public override List<GameState> GetObjectInstance()
        {
            return new List<GameState>();
        }
    }

    public class GameStateParser : BaseParser<GameState>
    {
        public override void ToJson(GameState obj, SerializationContext context)
        {
            // StateDateTime is read back with ReadString, so it is stored as a quoted string.
            context.Write("StateDateTime", obj.StateDateTime);
            context.WriteComma();
            context.Write("PlayerState", obj.PlayerState);
            context.WriteComma();
            context.Write("CurrentInventory", obj.CurrentInventory);
            context.WriteComma();
            context.Write("LocationsState", obj.LocationsState);
            context.WriteComma();
            context.Write("PlaylistLocationPairs", obj.PlaylistLocationPairs);
        }

        public override void FillFromJson(GameState obj, DeserializationContext context)
        {
            obj.StateDateTime = context.ReadString("StateDateTime");
            // Objects are read as the declared types unless the JSON carries a ClassId naming
            // another type.
            obj.PlayerState = context.ReadObject<PlayerState>("PlayerState");
            obj.CurrentInventory = context.ReadObject<PlayerInventory>("CurrentInventory");
            obj.LocationsState = context.ReadList<LocationEntitiesPair>("LocationsState");
            obj.PlaylistLocationPairs = context.ReadList<PlaylistLocationPair>("PlaylistLocationPairs");
        }

        public override GameState GetObjectInstance()
        {
            return new GameState();
        }
    }

    public class PlayerStateParser : BaseParser<PlayerState>
    {
        public override void ToJson(PlayerState obj, SerializationContext context)
        {
            context.Write("CurrentLocation", obj.CurrentLocation);
            context.WriteComma();
            context.Write("CurrentCharacter", obj.CurrentCharacter);
            context.WriteComma();
            context.Write("PlayerQuests", obj.PlayerQuests);
            context.WriteComma();
            context.Write("DialogLocationPairs", obj.DialogLocationPairs);
        }

        public override void FillFromJson(PlayerState obj, DeserializationContext context)
        {
            // Enums were written as ints by Write<K>, so they are read as ints and cast back;
            // casting an unknown number never throws.
            obj.CurrentLocation = (ScenesSystem.SceneId) context.ReadInt("CurrentLocation");
            obj.CurrentCharacter = (EntitySystem.EntityIDs) context.ReadInt("CurrentCharacter");
            obj.PlayerQuests = context.ReadList<QuestData>("PlayerQuests");
            obj.DialogLocationPairs = context.ReadList<DialogLocationPair>("DialogLocationPairs");
        }

        public override PlayerState GetObjectInstance()
        {
            return new PlayerState();
        }
    }

    public class QuestDataParser : BaseParser<QuestData>
    {
        public override void ToJson(QuestData obj, SerializationContext context)
        {
            context.Write("QuestId", obj.QuestId);
            context.WriteComma();
            context.Write("QuestStage", obj.QuestStage);
            context.WriteComma();
            context.Write("QuestState", obj.QuestState);
            context.WriteComma();
            context.Write("IsRunnable", obj.IsRunnable);
        }

        public override void FillFromJson(QuestData obj, DeserializationContext context)
        {
            obj.QuestId = (NodeQuestSystem.Quests.QuestIDs) context.ReadInt("QuestId");
            obj.QuestStage = (NodeQuestSystem.Quests.QuestStages) context.ReadInt("QuestStage");
            obj.QuestState = (NodeQuestSystem.Quests.Model.QuestState)context.ReadInt("QuestState");
            obj.IsRunnable = context.ReadBool("IsRunnable");
        }

        public override QuestData GetObjectInstance()
        {
            return new QuestData();
        }
    }

    public class PlayerInventoryParser : BaseParser<PlayerInventory>
    {
        public override void ToJson(PlayerInventory obj, SerializationContext context)
        {
            // Items may be subclasses of EntityFullModel. An element whose parser is an
            // inheritance parser carries a ClassId and is read back as that subclass.
            context.Write("Items", obj.Items);
        }

        public override void FillFromJson(PlayerInventory obj, DeserializationContext context)
        {
            obj.Items = context.ReadList<EntityFullModel>("Items");
        }

        public override PlayerInventory GetObjectInstance()
        {
            return new PlayerInventory();
        }
    }
}
