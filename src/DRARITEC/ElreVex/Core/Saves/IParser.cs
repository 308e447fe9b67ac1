/*
 * Parsers write an object out through a serialization context. They fill an existing object from a
 * deserialization context, since FillFromJson returns nothing, and they supply the instance to be
 * filled themselves. The non-generic interface works on object, so parsers of any type can be
 * handled through one type; the generic one adds typed versions of the same three operations.
 */
using DRARITEC.EntitySystem.Models;
using DRARITEC.EntitySystem.States;
using DRARITEC.ElreVex.Core.Entities;
using UnityDI;
using DRARITEC.NodeQuestSystem;
using DRARITEC.ElreVex.Core.Energy;
using UnityEngine;
using UnityEngine.Scripting;
using DRARITEC.ElreVex.Core.Locations;
using DRARITEC.ScenesSystem;
using static DRARITEC.ElreVex.Core.Saves.GameState;
using DRARITEC.ElreVex.Models;
using DRARITEC.ElreVex.MusicChange;
using DRARITEC.NodeQuestSystem.Quests.Model;

namespace DRARITEC.ElreVex.Core.Saves
{
    public interface IParser
    {
        void ToJson(object obj, SerializationContext context);
        void FillFromJson(object obj, DeserializationContext context);
        object GetObject();
    }
    
    public interface IParser<T> : IParser
    {
        void ToJson(T obj, SerializationContext context);
        void FillFromJson(T obj, DeserializationContext context);
        T GetObjectInstance();
    }
}
