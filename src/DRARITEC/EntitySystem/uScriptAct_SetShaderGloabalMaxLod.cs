/*
 * Sets Unity's Shader.globalMaximumLOD, a single limit shared by every shader.
 */
using UnityEngine;

namespace DRARITEC.EntitySystem
{
    [NodePath("DRARITEC/Shader/Actions")]
    [NodeCopyright("Copyright 2018 by Example Studio")]
    [NodeToolTip("Вкл/выкл подсказку специального действия")]
    [NodeAuthor("Example Studio @ Dev One", "http://studio.example/")]
    [NodeHelp("http://docs.uscript.net/#3-Working_With_uScript/3.4-Nodes.htm")]
    [FriendlyName("Set Shader Global Maximum LOD", "Устанавливает уровень LOD для всех шейдеров")]
    public class uScriptAct_SetShaderGloabalMaxLod : uScriptLogic
    {
        public bool Out { get { return true; } }

        public void In([FriendlyName("LOD Maximum", "Значение максимального LOD.")] int lodMax)
        {
            // Subshaders with an LOD above this limit are not used; for example, 200 keeps
            // subshaders with LOD 100 and 200 and drops one with 300.
            Shader.globalMaximumLOD = lodMax;
        }
    }
}
