// Stands in for uScript's For Each List (String, auto) node: gives the first item at once, then one item per frame as the graph drives it.
public class uScriptAct_ForEachListStringAuto : uScriptLogic
{
    private string[] _list = new string[0];
    private int _index;

    public bool Immediate { get; private set; }
    public bool Iteration { get; private set; }

    public void In(string[] List, out string Value, out int currentIndex)
    {
        _list = List ?? new string[0];
        _index = 0;
        Immediate = true;
        Iteration = Current(out Value, out currentIndex);
    }

    public bool Driven(out string Value, out int currentIndex)
    {
        Immediate = false;
        bool running = _index < _list.Length;
        _index++;
        Iteration = Current(out Value, out currentIndex);
        return running;
    }

    private bool Current(out string value, out int currentIndex)
    {
        currentIndex = _index;
        value = _index < _list.Length ? _list[_index] : string.Empty;
        return _index < _list.Length;
    }
}
