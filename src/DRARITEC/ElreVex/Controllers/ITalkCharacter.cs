/*
 * Lets a character be switched in or out of talking, with the animator key it exposes for that.
 */
namespace DRARITEC.ElreVex.Controllers
{
    public interface ITalkCharacter
    {
        string TalkAnimatorKey { get; }
        void SetTalk(bool isTalk);
    }
}
