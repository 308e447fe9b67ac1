/*
 * Fader that, on each open, shows the text of a Version resource inside a localized format,
 * falling back to "0" when the resource is missing.
 */
using DRARITEC.UI;
using HedgehogTeam.EasyTouch;
using Newtonsoft.Json;
using UnityUi.Localization;
using UnityEngine;
using UnityEngine.UI;

namespace DRARITEC.ElreVex.UI
{
    public class LeoFader : Fader
    {
        [SerializeField]
        private Text _versionText;

        private const string VersionKey = "SETTINGS_VERSION";
        private string _version = "0";

        protected override void OnOpenAction()
        {
            base.OnOpenAction();

            var versionFile = Resources.Load<TextAsset>("Version");

            if (versionFile != null)
            {
                _version = versionFile.text;
            }
            else
            {
                Debug.LogWarning("[LeoFader] Can't find version file");
            }

            // The localized text for VersionKey serves as the format string, with the version as
            // its {0} argument.
            _versionText.text = string.Format(Localization.Get(VersionKey), _version);
        }

    }
}
