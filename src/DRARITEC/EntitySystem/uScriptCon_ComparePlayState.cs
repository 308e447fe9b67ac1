/*
 * Compares two PlayState values and exposes the result as two uScript outputs, Same and Different.
 */
using UnityEngine;
using UnityEngine.Playables;

// ReSharper disable once CheckNamespace
namespace DRARITEC.EntitySystem
{
    [NodePath("DRARITEC/Cinemachine/Comparison")]
    [NodeCopyright("Copyright 2018 by Example Studio")]
    [NodeToolTip("")]
    [NodeAuthor("Example Studio @ Dev One", "http://studio.example/")]
    [NodeHelp("http://docs.uscript.net/#3-Working_With_uScript/3.4-Nodes.htm")]
    [FriendlyName("Compare Playable Director States", "Сравнивает два состояния Playable State")]
    public class uScriptCon_ComparePlayState : uScriptLogic
    {
        /// <summary>
        /// Stays false until In first runs, so before any comparison Different reports true.
        /// </summary>
        private bool _mCompareValue;

        public bool Same
        {
            get { return _mCompareValue; }
        }

        public bool Different
        {
            get { return _mCompareValue == false; }
        }

        public void In([FriendlyName("A", "First value to compare.")] PlayState A,
            [FriendlyName("B", "Second value to compare.")] PlayState B)
        {
            // For example, A = Playing and B = Playing give Same true, while A = Playing and B =
            // Paused give Different true.
            _mCompareValue = (A == B);
        }
    }
}
