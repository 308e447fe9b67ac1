// Stands in for UnityEngine.Scripting.PreserveAttribute: keeps code from being stripped, without effect here.
using System;

namespace UnityEngine.Scripting
{
    public class PreserveAttribute : Attribute
    {
    }
}
