// Stands in for Unity's UnityAction delegates (UnityEngine.Events).
namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0>(T0 arg0);
}
