namespace NodeEditorFramework
{
    /// <summary>
    /// A knob whose styleID names the ValueConnectionType of the values it carries; knobs connect
    /// only to knobs of the same type.
    /// </summary>
    public class ValueConnectionKnob : ConnectionKnob
    {
    }
}
