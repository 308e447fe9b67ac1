// Stands in for the Easy Movie Texture plug-in's MediaPlayerCtrl: the video file it is set to play.
using UnityEngine;

public class MediaPlayerCtrl : MonoBehaviour
{
    public string m_strFileName;
}
