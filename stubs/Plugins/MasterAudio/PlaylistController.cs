// Stands in for Master Audio's PlaylistController: which playlist plays, and whether music is muted or ducked.
using UnityEngine;

namespace DarkTonic.MasterAudio
{
    public class PlaylistController : MonoBehaviour
    {
        public string PlaylistName { get; private set; }

        public bool IsPlaying { get; private set; }

        public bool IsMuted { get; internal set; }

        public bool IsDucking { get; internal set; }

        public void StopDucking() => IsDucking = false;

        internal void ChangePlaylist(string playlistName, bool playFirstClip)
        {
            PlaylistName = playlistName;
            IsPlaying = playFirstClip;
            Debug.Log($"[MasterAudio] Playlist changed to '{playlistName}'");
        }
    }
}
