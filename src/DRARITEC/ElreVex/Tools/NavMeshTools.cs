using UnityEngine;
using UnityEngine.AI;


namespace DRARITEC.ElreVex.Tools
{
    public class NavMeshTools
    {
        /// <summary> Calculates the shortest path between from and to points according to agent's mask.</summary>
        /// <returns> True if a path was found.</returns>
        public static bool GetPath(NavMeshPath path, Vector3 fromPos, Vector3 toPos, int passableMask)
        {
            // Cleared first so a failed call leaves no old corners behind.
            path.ClearCorners();
            
            // Calculate the path given that we can travel on the area types in 'passableMask'
            if (!NavMesh.CalculatePath(fromPos, toPos, passableMask, path))
                return false;

            return true;
        }
        
        /// <summary>
        /// Sums the segment lengths between corners; an invalid path or fewer than two corners
        /// gives 0.
        /// </summary>
        public static float GetPathLength(NavMeshPath path)
        {
            float lng = 0.0f;

            if ((path.status != NavMeshPathStatus.PathInvalid))
            {
                for (int i = 1; i < path.corners.Length; ++i)
                {
                    lng += Vector3.Distance(path.corners[i - 1], path.corners[i]);
                }
            }

            return lng;
        }
    }
}
