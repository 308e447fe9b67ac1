/*
 * Starts or stops the PlayableDirector on a target GameObject depending on one flag: true plays,
 * false stops. Asset and timing are left as they are; the settings and set-asset nodes change
 * those.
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
    [FriendlyName("Play or Stop PlayableDirector", "")]
    public class uScriptAct_PlayableDirectorPlayStop : uScriptLogic
    {
        [FriendlyName("Out")]
        public bool Out { get { return true; } }

        public void In([FriendlyName("Target", "Выберите gameobject c PlayableDirector")]GameObject target,
            [FriendlyName("Play or Stop", "Play is true, Stop is false")]bool playOrStop)
        {
            var playableDirector = target.GetComponent<PlayableDirector>();
            if (playableDirector == null)
            {
                uScriptDebug.Log("Can't find PlayableDirector in " + target.name);
                return;
            }
            // Only these two actions are offered; there is no pause branch. If no director is
            // found, neither call happens.
            if(playOrStop)
                playableDirector.Play();
            else 
                playableDirector.Stop();
        }
    }
}
