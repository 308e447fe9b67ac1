// Stands in for Master Audio's PlaySoundResult: what PlaySound answers for a sound that plays.
namespace DarkTonic.MasterAudio
{
    public class PlaySoundResult
    {
        public PlaySoundResult(SoundGroupVariation actingVariation)
        {
            ActingVariation = actingVariation;
        }

        public SoundGroupVariation ActingVariation { get; }
    }
}
