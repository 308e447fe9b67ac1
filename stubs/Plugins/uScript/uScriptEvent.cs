using UnityEngine;

// Stands in for uScript's uScriptEvent: the base of event nodes, components that raise a graph's events.
public class uScriptEvent : MonoBehaviour
{
}
