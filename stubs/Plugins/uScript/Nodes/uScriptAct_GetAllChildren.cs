// Stands in for uScript's Get All Children node: lists a GameObject's children (or all descendants when recursive).
using System.Collections.Generic;
using UnityEngine;

public class uScriptAct_GetAllChildren : uScriptLogic
{
    public bool Out
    {
        get { return true; }
    }

    public bool ChildrenFound { get; private set; }

    public void In(GameObject Target, bool recursive, out GameObject FirstChild, out GameObject[] Children, out int ChildrenCount)
    {
        var children = new List<GameObject>();
        if (Target != null)
        {
            Collect(Target.transform, recursive, children);
        }
        Children = children.ToArray();
        ChildrenCount = Children.Length;
        FirstChild = ChildrenCount > 0 ? Children[0] : null;
        ChildrenFound = ChildrenCount > 0;
    }

    private static void Collect(Transform parent, bool recursive, List<GameObject> children)
    {
        foreach (Transform child in parent)
        {
            children.Add(child.gameObject);
            if (recursive)
            {
                Collect(child, true, children);
            }
        }
    }
}
