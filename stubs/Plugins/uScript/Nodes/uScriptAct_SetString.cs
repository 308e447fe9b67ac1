// Stands in for uScript's Set String node: copies a string into a graph variable, optionally upper- or lower-cased and trimmed.
public class uScriptAct_SetString : uScriptLogic
{
    public bool Out
    {
        get { return true; }
    }

    public void In(string Value, bool ToUpperCase, bool ToLowerCase, bool TrimWhitespace, out string Target)
    {
        Target = Value ?? string.Empty;
        if (ToUpperCase)
        {
            Target = Target.ToUpperInvariant();
        }
        if (ToLowerCase)
        {
            Target = Target.ToLowerInvariant();
        }
        if (TrimWhitespace)
        {
            Target = Target.Trim();
        }
    }
}
