/*
 * Pairs a player-prefs key with save and load calls, which report completion through an optional
 * callback, and with conversion of a T to and from a string.
 */
using System;
using DRARITEC.ElreVex.PlayerPrefsKeys;

namespace DRARITEC.ElreVex.Core
{
    public interface ISaveLoadSerializer<T>
    {
        PlayerPrefKey SaveLoadKey { get; }

        void Save(Action onComplete = null);
        void Load(Action onComplete = null);

        string Serialize();
        T Unserialize(string json);
    }
}
