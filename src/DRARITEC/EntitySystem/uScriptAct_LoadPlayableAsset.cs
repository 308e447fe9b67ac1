/*
 * Loads a PlayableAsset by path from a Resources folder and outputs it; when the load fails, it
 * logs a warning and outputs null.
 */
using UnityEngine;
using UnityEngine.Playables;

namespace DRARITEC.EntitySystem
{
    [NodePath("DRARITEC/Cinemachine/Actions")]
    [NodeCopyright("Copyright 2018 by Example Studio")]
    [NodeToolTip("")]
    [NodeAuthor("Example Studio @ Dev One", "http://studio.example/")]
    [NodeHelp("http://docs.uscript.net/#3-Working_With_uScript/3.4-Nodes.htm")]
    [FriendlyName("Load PlayableAsset", "")]
    public class uScriptAct_LoadPlayableAsset : uScriptLogic
    {
        public bool Out { get { return true; } }

        public void In([FriendlyName("Asset Path", "The PlayableAsset file to load."), AssetPathField(AssetType.ResourcesOnly)] string name, 
            [FriendlyName("Loaded Asset", "The PlayableAsset loaded from the specified file path.")] out PlayableAsset asset)
        {
            // The as cast yields null both when nothing is found at the path and when the object
            // found is not a PlayableAsset; for example, an AudioClip at that path also gives null
            // and the warning.
            asset = Resources.Load(name) as PlayableAsset;
            if (null == asset)
            {
                uScriptDebug.Log("Asset " + name + " couldn't be loaded, are you sure it's in a Resources folder?",
                    uScriptDebug.Type.Warning);
            }
        }
    }
}
