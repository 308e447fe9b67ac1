/*
 * Component holding an Inspector-editable text colour that defaults to red.
 */
using UnityEngine;

namespace DRARITEC.Unity.DebugUtils {
    public class ErrorConsole: MonoBehaviour {
        [SerializeField] private Color _textColor = Color.red;
    }
}
