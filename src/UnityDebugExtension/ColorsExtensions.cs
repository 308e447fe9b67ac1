public static class ColorsExtensions
{
    /// <summary>
    /// Wraps the text in a rich-text colour tag, e.g. "&lt;color=green&gt;text&lt;/color&gt;".
    /// </summary>
    public static string Colored(this string text, Colors color)
    {
        return "<color=" + color + ">" + text + "</color>";
    }
}
