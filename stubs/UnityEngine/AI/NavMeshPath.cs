// Stands in for Unity's NavMeshPath: the corners of a path and whether it reaches its end.
namespace UnityEngine.AI
{
    public sealed class NavMeshPath
    {
        public Vector3[] corners { get; internal set; } = new Vector3[0];

        public NavMeshPathStatus status { get; internal set; } = NavMeshPathStatus.PathInvalid;

        public void ClearCorners()
        {
            corners = new Vector3[0];
            status = NavMeshPathStatus.PathInvalid;
        }

        internal NavMeshPath Copy() => new NavMeshPath { corners = (Vector3[])corners.Clone(), status = status };
    }
}
