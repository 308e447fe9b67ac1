namespace DRARITEC.EntitySystem.Controllers
{
    /// <summary>
    /// An item entity that a character can collect.
    /// </summary>
    public interface IItemController
    {
    }
}
