/*
 * At Start, sets MediaPlayerCtrl's m_strFileName to the localized string for _localizedKey, so
 * each language can use its own video file.
 */
using UnityEngine;
using UnityUi.Localization;

public class VideoLocalization : MonoBehaviour
{
    [SerializeField]
    private string _localizedKey;

    private void Start()
    {
        var player = GetComponent<MediaPlayerCtrl>();
        var fileName = UnityUi.Localization.Localization.Get(this._localizedKey);
        player.m_strFileName = fileName;
    }
}
