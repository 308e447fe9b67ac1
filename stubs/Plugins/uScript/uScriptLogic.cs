// Stands in for uScript's uScriptLogic: the base of every node and graph; a graph hands its owner GameObject down to its nodes.
using UnityEngine;

public class uScriptLogic
{
    public virtual void SetParent(GameObject g)
    {
    }
}
