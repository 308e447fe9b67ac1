/*
 * Declares two parameterless callbacks, one for init success and one for init failure.
 */
namespace DRARITEC.Purchasing
{
    public interface IInitializationListener
    {
        void InitSucceeded();
        void InitFailed();
    }
}
