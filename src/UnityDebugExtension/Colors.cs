/// <summary>
/// Rich-text colour names for string.Colored.
/// </summary>
public enum Colors
{
    green,
}
