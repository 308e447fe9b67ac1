/*
 * Serializable entry for one scene: its SceneId, scene name, optional bundle data and shader
 * variants, with LocationIdStr and SceneNum stored but hidden in the Inspector.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DRARITEC.ScenesSystem
{
    [Serializable]
    public class SceneModel
    {
        [HideInInspector] public string LocationIdStr;

        [HideInInspector] public int SceneNum;

        public SceneId SceneId;
        
        public string Scene;
        public string SceneBundle;

        public ShaderVariantCollection ShaderVariantCollection;
        
        public string Comment;

        public bool IsInBundle;
		
        public List<string> BundleNames = new List<string>();

        public SceneModel(string locationId)
        {
            LocationIdStr = locationId;
        }
    }
}
