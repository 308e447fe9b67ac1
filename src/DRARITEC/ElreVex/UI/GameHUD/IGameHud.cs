namespace DRARITEC.ElreVex.UI.GameHUD
{
    /// <summary>
    /// The in-game HUD window.
    /// </summary>
    public interface IGameHud
    {
    }
}
