// Stands in for uScript's uScript_GUI: the component a graph would use to hear OnGUI; there is no GUI, so it has nothing to relay.
using UnityEngine;

public class uScript_GUI : MonoBehaviour
{
}
