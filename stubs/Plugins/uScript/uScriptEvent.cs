// Stands in for uScript's uScriptEvent: the base of event nodes, components that raise a graph's events.
using UnityEngine;

public class uScriptEvent : MonoBehaviour
{
}
