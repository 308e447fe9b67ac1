/*
 * Reads the PlayState of the PlayableDirector on a target GameObject and outputs it. The result
 * can be fed to the play-state comparison node in this set.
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
    [FriendlyName("Get Playable Director State", "Получает состояние Playable Director")]
    public class uScriptAct_GetPlayableDirectorState : uScriptLogic
    {
        public bool Out { get { return true; } }

        public void In([FriendlyName("Target", "Выберите gameobject c PlayableDirector")]GameObject target,
            [FriendlyName("Playable Director state", "Статус Playable Director.")] out PlayState state)
        {
            var playableDirector = target.GetComponent<PlayableDirector>();
            if (playableDirector == null)
            {
                uScriptDebug.Log("Can't find PlayableDirector in " + target.name);
                // With no director, the output falls back to PlayState.Delayed. Judged by the
                // state value alone, this case looks the same as a director that really is
                // delayed.
                state = PlayState.Delayed;
                return;
            }
            state = playableDirector.state;
        }
    }
}
