/*
 * Declares a method that receives a list of NodeEditorFramework ConnectionKnob outputs and returns
 * one ValueConnectionKnob.
 */
using System.Collections.Generic;
using NodeEditorFramework;

namespace DRARITEC.NodeQuestSystem.QuestActions.Comparators 
{
    public interface ICompare
    {
        public ValueConnectionKnob GetOuputKnobByCompare(List<ConnectionKnob> outputKnobs);
    }
}
