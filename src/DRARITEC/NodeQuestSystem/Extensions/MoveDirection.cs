/*
 * Names two directions: Up is value 0 and so the default, and Down is 1.
 */
namespace DRARITEC.NodeQuestSystem.Extensions
{
    public enum MoveDirection
    {
        Up,
        Down
    }
}
