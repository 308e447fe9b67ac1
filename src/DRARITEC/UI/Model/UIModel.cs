/*
 * Serializable record of one UI window entry: its id, type, free-text comment and custom action
 * names, plus where its prefab comes from, either a direct reference or a path and bundle name.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using DRARITEC.BuildUtils;
using DRARITEC.BuildUtils.Attributes;
using UnityDI;
using UnityEngine;

namespace DRARITEC.UI.Model
{
    [System.Serializable]
    public class UIModel
    {
        public WindowId WindowId;
        public string Comment;
        public WindowType WindowType;
        public List<string> UiActions;
        
        /// <summary>
        /// UISystemModelKeeper.EraseOnBuild sets this field to the attribute's value, null here, on
        /// every model.
        /// </summary>
        [EraseOnBuild(null)]
        public BaseWindow WindowPrefab;
        public string WindowPrefabPath;
        public string WindowBundle;
        public bool IsInBundle;

        [HideInInspector]
        public string UiModelIdStr;

        [HideInInspector]
        public bool ActionsHided;

        /// <summary>
        /// UiActions starts empty, not null, for models built through this constructor.
        /// </summary>
        public UIModel(string uiModelId)
        {
            UiActions = new List<string>();
            UiModelIdStr = uiModelId;
        }
    }
    
}
