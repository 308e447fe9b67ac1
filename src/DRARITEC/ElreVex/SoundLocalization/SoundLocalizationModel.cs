/*
 * One serializable entry that links a scene and a language to a sound group prefab path inside a
 * bundle folder. The direct prefab reference is marked with EraseOnBuild(null).
 */
using System;
using DarkTonic.MasterAudio;
using DRARITEC.BuildUtils;
using DRARITEC.BuildUtils.Attributes;
using DRARITEC.ScenesSystem;
using UnityEngine;

namespace DRARITEC.ElreVex.SoundLocalization
{
    [Serializable]
    public class SoundLocalizationModel
    {
        public SceneId SceneId;
        [EraseOnBuild(null)]
        public DynamicSoundGroupCreator DynamicSoundGroup;
        public string DynamicSoundGroupPath;
        public string BundleFolder;
        public int LanguageIndex;
        public string Language;
        public string Comment;
    }
}
