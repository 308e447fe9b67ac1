/*
 * Sets the Text once in Awake: the Russian string when the system language is Russian, otherwise
 * the English one; a later language change is not picked up.
 */
using UnityEngine;
using UnityEngine.UI;

#pragma warning disable 649

namespace DRARITEC.ElreVex.BundleSystem
{
    [RequireComponent(typeof(Text))]
    public class PreGameTextLocalizer : MonoBehaviour
    {
        [SerializeField]
        private string _engLoc;

        [SerializeField]
        private string _rusLoc;

        private Text _text;


        private void Awake()
        {
            _text = GetComponent<Text>();

            if (_text != null)
            {
                _text.text = (Application.systemLanguage == SystemLanguage.Russian)
                    ? _rusLoc
                    : _engLoc;
            }
        }
    }
}
