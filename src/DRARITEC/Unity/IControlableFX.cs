/*
 * Declares a playable effect with an IsPlaying state, Play, and a Stop whose clear flag defaults
 * to false.
 */
namespace DRARITEC.Unity
{
    public interface IControlableFX
    {
        public bool IsPlaying { get; }
        public void Play();

        public void Stop(bool clear = false);
    }
}
