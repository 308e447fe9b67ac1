// Stands in for uScript's uScriptCode: the base of the generated _Component wrappers that run a graph on a GameObject.
using UnityEngine;

public class uScriptCode : MonoBehaviour
{
}
