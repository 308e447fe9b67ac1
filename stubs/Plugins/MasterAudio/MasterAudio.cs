// Stands in for Master Audio's MasterAudio: sound groups played by name, each play (logged) a SoundGroupVariation
// that "finishes" after its clip's length in game time, the playlist, and the muted flags. The static API works with
// or without a MasterAudio object in the scene (without one it makes a hidden one kept across scenes).
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DarkTonic.MasterAudio
{
    public class MasterAudio : MonoBehaviour
    {
        // Clip length when no DynamicSoundGroupCreator describes the group: there is no audio data to measure.
        private const float DefaultClipLength = 1f;
        private static MasterAudio _instance;
        private static readonly List<DynamicSoundGroupCreator> _creators = new List<DynamicSoundGroupCreator>();
        private readonly List<SoundGroupVariation> _playing = new List<SoundGroupVariation>();
        private bool _mixerMuted;

        public bool enableMusicDucking;

        static MasterAudio()
        {
            PlayerLoop.Resetting += () =>
            {
                _instance = null;
                _creators.Clear();
            };
        }

        public static bool MixerMuted
        {
            get { return Instance._mixerMuted; }
            // This stub only stores the flag, whereas Master Audio also mutes or unmutes every
            // sound group.
            set { Instance._mixerMuted = value; }
        }

        public static bool PlaylistsMuted
        {
            get { return OnlyPlaylistController.IsMuted; }
            set { OnlyPlaylistController.IsMuted = value; }
        }

        public static PlaylistController OnlyPlaylistController
            => Instance.GetComponent<PlaylistController>() ?? Instance.gameObject.AddComponent<PlaylistController>();

        private static MasterAudio Instance
        {
            get
            {
                if (_instance == null)
                {
                    var go = new GameObject("MasterAudio");
                    DontDestroyOnLoad(go);
                    _instance = go.AddComponent<MasterAudio>();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Volume, pitch, scheduling and chaining arguments are ignored here, whereas Master Audio
        /// applies them to the variation it plays.
        /// </summary>
        public static PlaySoundResult PlaySound(string sType, float volumePercentage = 1f, float? pitch = null, float delaySoundTime = 0f,
            string variationName = null, double? timeToSchedulePlay = null, bool isChaining = false, bool isSingleSubscribedPlay = false)
        {
            return Play(sType, null, delaySoundTime, variationName);
        }

        public static PlaySoundResult PlaySound3DAtTransform(string sType, Transform sourceTrans, float volumePercentage = 1f,
            float? pitch = null, float delaySoundTime = 0f, string variationName = null, double? timeToSchedulePlay = null,
            bool isChaining = false, bool isSingleSubscribedPlay = false)
        {
            return Play(sType, sourceTrans, delaySoundTime, variationName);
        }

        public static void StopAllOfSound(string sType)
        {
            foreach (SoundGroupVariation variation in Instance.GroupVariations(sType))
            {
                variation.Stop();
            }
        }

        public static void FadeOutAllOfSound(string sType, float fadeTime)
        {
            foreach (SoundGroupVariation variation in Instance.GroupVariations(sType))
            {
                variation.FadeOut(fadeTime);
            }
        }

        public static void PauseSoundGroup(string sType)
        {
            foreach (SoundGroupVariation variation in Instance.GroupVariations(sType))
            {
                variation.IsPaused = true;
            }
        }

        public static void ChangePlaylistByName(string playlistName, bool playFirstClip = true)
            => OnlyPlaylistController.ChangePlaylist(playlistName, playFirstClip);

        private void Awake()
        {
            if (_instance == null)
            {
                _instance = this;
            }
        }

        internal static void AddCreator(DynamicSoundGroupCreator creator) => _creators.Add(creator);

        internal static void RemoveCreator(DynamicSoundGroupCreator creator) => _creators.Remove(creator);

        internal void Finished(SoundGroupVariation variation) => _playing.Remove(variation);

        // A group described by a live DynamicSoundGroupCreator plays one of its variations (the named one, else the
        // first); a group nobody describes plays a variation of the default length.
        private static PlaySoundResult Play(string sType, Transform source, float delay, string variationName)
        {
            DynamicSoundGroupCreator.Group group = _creators.Where(c => c != null).Reverse()
                .SelectMany(c => c.Groups).FirstOrDefault(g => g.Name == sType);
            string name = string.IsNullOrEmpty(variationName) ? group?.Variations.FirstOrDefault()?.Name ?? sType : variationName;
            DynamicSoundGroupCreator.Variation data = group?.Variations.FirstOrDefault(v => v.Name == name);
            if (group != null && group.Variations.Count > 0 && data == null)
            {
                Debug.LogWarning($"Could not find Variation '{name}' in Sound Group '{sType}'.");
                return null;
            }
            var go = new GameObject(name);
            go.transform.SetParent(Instance.transform);
            if (source != null)
            {
                go.transform.position = source.position;
            }
            var variation = go.AddComponent<SoundGroupVariation>();
            float length = data?.Length ?? DefaultClipLength;
            Debug.Log($"[MasterAudio] '{sType}' plays '{name}' ({length} s)");
            variation.Begin(Instance, sType, delay + length);
            Instance._playing.Add(variation);
            if (Instance.enableMusicDucking)
            {
                OnlyPlaylistController.IsDucking = true;
            }
            return new PlaySoundResult(variation);
        }

        private List<SoundGroupVariation> GroupVariations(string sType) => _playing.Where(v => v.GroupName == sType).ToList();
    }
}
