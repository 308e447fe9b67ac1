/*
 * Assigns a PlayableAsset to the PlayableDirector on a target GameObject and changes nothing else.
 * It is a narrower form of the settings node, which also sets update mode, wrap mode and initial
 * time.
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
    [FriendlyName("Set Playable Director Playable Asset", "")]
    public class uScriptAct_PlayableDirectorSetAsset : uScriptLogic
    {
        [FriendlyName("Out")]
        public bool Out { get { return true; } }

        public void In([FriendlyName("Target", "Выберите gameobject c PlayableDirector")]GameObject target,
            [FriendlyName("PlayableAsset", "Выберите ассет для проигрыша")]PlayableAsset asset)
        {
            var playableDirector = target.GetComponent<PlayableDirector>();
            if (playableDirector == null)
            {
                uScriptDebug.Log("Can't find PlayableDirector in " + target.name);
                return;
            }
            // Passing null clears the director's asset; this node never calls Play or Stop itself.
            playableDirector.playableAsset = asset;
        }
    }
}
