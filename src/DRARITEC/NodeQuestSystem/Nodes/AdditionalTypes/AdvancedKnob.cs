/*
 * Bundles one dynamic input knob of the advanced adder with its row label and the last state of
 * its remove button.
 */
using NodeEditorFramework;

namespace DRARITEC.NodeQuestSystem.Nodes.AdditionalTypes
{
    public class AdvancedKnob
    {
        public ValueConnectionKnob Knob;
        public bool IsButtonPressed;
        public string KnobLabel;
    }
}
