// Stands in for Master Audio's DynamicSoundGroupCreator: a prefab component whose sound groups become playable
// while an instance of it exists. Its data names each group and each variation with its clip's length in seconds.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DarkTonic.MasterAudio
{
    public class DynamicSoundGroupCreator : MonoBehaviour
    {
        public List<Group> Groups = new List<Group>();

        private void Awake()
        {
            MasterAudio.AddCreator(this);
            Debug.Log($"[MasterAudio] Sound groups of '{name}' created: {string.Join(", ", Groups.Select(g => g.Name))}");
        }

        private void OnDestroy() => MasterAudio.RemoveCreator(this);

        [Serializable]
        public class Group
        {
            public string Name;
            public List<Variation> Variations = new List<Variation>();
        }

        [Serializable]
        public class Variation
        {
            public string Name;
            public float Length = 1f;
        }
    }
}
