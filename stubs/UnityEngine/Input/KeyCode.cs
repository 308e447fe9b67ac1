// Stands in for UnityEngine.KeyCode: the keys the game reads (Android's back, home and menu buttons among them).
namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0,
        Escape = 27,
        BackQuote = 96,
        Home = 278,
        Menu = 319,
    }
}
