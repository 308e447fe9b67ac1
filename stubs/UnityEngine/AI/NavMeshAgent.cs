// Stands in for Unity's NavMeshAgent: moves its transform along its (straight) path at its speed in
// game time, each frame while enabled and not stopped, until within the stopping distance of the
// destination. The path stays set on arrival; Warp, ResetPath and disabling drop it.
using System;
using System.Linq;

namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        [NonSerialized] private NavMeshPath _path = new NavMeshPath();
        [NonSerialized] private int _corner;

        public float speed { get; set; } = 3.5f;

        public float stoppingDistance { get; set; }

        [field: NonSerialized]
        public bool isStopped { get; set; }

        public bool isOnNavMesh => isActiveAndEnabled;

        public bool hasPath => _path.status != NavMeshPathStatus.PathInvalid && _path.corners.Length > 0;

        [field: NonSerialized]
        public Vector3 velocity { get; private set; }

        public Vector3 destination
        {
            get { return hasPath ? _path.corners.Last() : transform.position; }
            set { SetDestination(value); }
        }

        public float remainingDistance
        {
            get
            {
                if (!hasPath)
                {
                    return 0f;
                }
                float distance = Vector3.Distance(transform.position, _path.corners[_corner]);
                for (int i = _corner + 1; i < _path.corners.Length; i++)
                {
                    distance += Vector3.Distance(_path.corners[i - 1], _path.corners[i]);
                }
                return distance;
            }
        }

        public NavMeshPath path
        {
            get { return _path.Copy(); }
            set { SetPath(value); }
        }

        public bool SetDestination(Vector3 target)
        {
            var next = new NavMeshPath();
            return CalculatePath(target, next) && SetPath(next);
        }

        public bool CalculatePath(Vector3 targetPosition, NavMeshPath path)
            => NavMesh.CalculatePath(transform.position, targetPosition, NavMesh.AllAreas, path);

        public bool SetPath(NavMeshPath path)
        {
            _path = path.Copy();
            _corner = Mathf.Min(1, _path.corners.Length - 1);
            return hasPath;
        }

        public void ResetPath()
        {
            _path = new NavMeshPath();
            velocity = Vector3.zero;
        }

        public bool Warp(Vector3 newPosition)
        {
            transform.position = newPosition;
            ResetPath();
            return true;
        }

        private void OnDisable()
        {
            ResetPath();
        }

        private void Update()
        {
            velocity = Vector3.zero;
            if (isStopped || !hasPath || remainingDistance <= stoppingDistance)
            {
                return;
            }
            Vector3 start = transform.position;
            float step = Mathf.Min(speed * Time.deltaTime, remainingDistance);
            while (step > 0f && _corner < _path.corners.Length)
            {
                Vector3 corner = _path.corners[_corner];
                float toCorner = Vector3.Distance(transform.position, corner);
                if (toCorner > step)
                {
                    transform.position += (corner - transform.position) * (step / toCorner);
                    break;
                }
                transform.position = corner;
                step -= toCorner;
                if (_corner < _path.corners.Length - 1)
                {
                    _corner++;
                }
                else
                {
                    break;
                }
            }
            velocity = Time.deltaTime > 0f ? (transform.position - start) / Time.deltaTime : Vector3.zero;
        }
    }
}
