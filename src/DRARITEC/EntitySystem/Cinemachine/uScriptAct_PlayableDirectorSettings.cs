/*
 * Configures the PlayableDirector on a target GameObject in one step. It assigns the asset to
 * play, the clock that advances its time, what happens past the timeline's end, and the start
 * time. Nothing is played or stopped here. If the director is missing, the node logs a message and
 * returns without touching anything.
 */
using UnityEngine;
using UnityEngine.Playables;

namespace DRARITEC.EntitySystem.Cinemachine
{
    [NodePath("DRARITEC/Cinemachine/Actions")]
    [NodeCopyright("Copyright 2018 by Example Studio")]
    [NodeToolTip("")]
    [NodeAuthor("Example Studio @ Dev One", "http://studio.example/")]
    [NodeHelp("http://docs.uscript.net/#3-Working_With_uScript/3.4-Nodes.htm")]
    [FriendlyName("Set Playable Director Settings", "")]
    public class uScriptAct_PlayableDirectorSettings : uScriptLogic
    {
        [FriendlyName("Out")]
        public bool Out { get { return true; } }

        public void In([FriendlyName("Target", "Выберите gameobject c PlayableDirector")]GameObject target, 
            [FriendlyName("PlayableAsset", "Выберите ассет для проигрыша")]PlayableAsset asset,
            [FriendlyName("Update Method", "Метод обновления времени")] DirectorUpdateMode updateMode,
            [FriendlyName("Wrap Mode", "Wrap Mode")]DirectorWrapMode wrapMode,
            [FriendlyName("Initial Time", "Initial Time")]double initialTime)
        {
            var playableDirector = target.GetComponent<PlayableDirector>();
            if (playableDirector == null)
            {
                uScriptDebug.Log("Can't find PlayableDirector in " + target.name);
                return;
            }
            // The asset is assigned as given, so a null input leaves the director with no asset;
            // the timing settings are written afterwards either way.
            playableDirector.playableAsset = asset;
            playableDirector.timeUpdateMode = updateMode;
            playableDirector.extrapolationMode = wrapMode;
            // initialTime is in seconds and applies when playback starts; for example, 2.5 begins
            // the timeline 2.5 seconds in.
            playableDirector.initialTime = initialTime;
        }
    }
}
