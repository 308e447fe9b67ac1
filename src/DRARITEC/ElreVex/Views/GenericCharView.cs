/*
 * Drives a NavMesh character's animator and orientation. UpdateView computes the signed yaw from
 * the current facing to the agent's destination, feeds it to the animator's angle parameters, and
 * optionally tilts the transform to the ground normal. OnAnimatorMove sets the agent speed from
 * the animation's root displacement, so walking speed follows the clip. It also copies the
 * animator's root rotation unless RotateTransform is set. Two angles are kept: the non-lockable
 * one always tracks the latest value, and the lockable one updates only while CanUpdateAngle is
 * true.
 */
using DG.Tweening;
using DRARITEC.ElreVex.Controllers;
using UnityEngine;
using UnityEngine.AI;

namespace DRARITEC.ElreVex.Views
{
    [RequireComponent(typeof(Animator))]
    [RequireComponent(typeof(NavMeshAgent))]
	public class GenericCharView : MonoBehaviour
    {
        protected Animator     Animator;
        protected NavMeshAgent NavMeshAgent;
        
        /// <summary>
        /// When true, UpdateView raycasts down to the Ground layer and aligns pitch and roll with
        /// the surface normal.
        /// </summary>
        public    bool         LookAlongVerticalDirection;
        
        /// <summary>
        /// When true, OnAnimatorMove leaves rotation alone instead of applying the animator's root
        /// rotation.
        /// </summary>
        public    bool         RotateTransform { get; set; }

        private bool            _canUpdateAngle;
        private float           _lockableAngle;
        private float           _nonLockableAngle;
        private bool            _run;
        private Vector3         _eulerAngles;
        private Quaternion      _rotation;
        private Vector3         _normal;

        private const float RotationSpeedMultiplier = 15f;

        private const string LayerGround = "Ground";

        private int _runHash;
        private int _lockableAngleHash;
        private int _nonLockableAngleHash;

        public virtual void Awake()
        {
            Animator       = GetComponent<Animator>();
            NavMeshAgent   = GetComponent<NavMeshAgent>();
            
            // Parameter names are hashed once so the per-frame setters avoid string lookups.
            _runHash             = Animator.StringToHash("Run");
            _lockableAngleHash   = Animator.StringToHash("LockableAngle");
            _nonLockableAngleHash= Animator.StringToHash("NonLockableAngle");
        }

		/// <summary>
		/// Re-enabling snaps the lockable angle to the latest unlocked value. If it was locked at
		/// 10 while the target moved to 80, setting true makes both 80; the animator sees this on
		/// its next update.
		/// </summary>
		public bool CanUpdateAngle
        {
            private get { return _canUpdateAngle; }
            set
            {
                _canUpdateAngle = value;
                if (_canUpdateAngle)
                {
                    _lockableAngle = _nonLockableAngle;
                }
            }
        }
        
        public void Move(bool move)
        {
            _run = move;
            UpdateAnimator();
        }

        private void UpdateAngle(float angle)
        {
            _nonLockableAngle = angle;
            if (CanUpdateAngle)
            {
                _lockableAngle = angle;
            }
        }

        private void UpdateAnimator()
        {
            Animator.SetBool(_runHash,             _run);
            Animator.SetFloat(_lockableAngleHash,  _lockableAngle);
            Animator.SetFloat(_nonLockableAngleHash, _nonLockableAngle);
        }
            
        public virtual void OnAnimatorMove()
        {
            // Speed is root displacement per second; 0.05 units over a 0.02 s frame gives 2.5.
            NavMeshAgent.speed = (Animator.deltaPosition / Time.deltaTime).magnitude;

            if (!RotateTransform)
            {
                transform.rotation = Animator.rootRotation;
            }
        }  
    
        public void UpdateView()
        {
            if (!NavMeshAgent.enabled)
            {
                return;
            }

            Vector3 destination = NavMeshAgent.destination;
            Quaternion moveRotation;
            // At the exact destination LookRotation would get a zero vector, so the current
            // rotation is kept and the angle becomes 0.
            if (destination - transform.position == Vector3.zero)
            {
                moveRotation = transform.rotation;
            }
            else
            {
                moveRotation = Quaternion.LookRotation(destination - transform.position);
            }
            // DeltaAngle gives the signed shortest turn in [-180, 180]; facing 350 with a target
            // of 10 yields 20, not -340.
            UpdateAngle(Mathf.DeltaAngle(transform.rotation.eulerAngles.y, moveRotation.eulerAngles.y));
            UpdateAnimator();

            Quaternion average = Quaternion.Lerp(transform.rotation, moveRotation, 0.5f);
            // Pitch and roll start at zero here, so without a ground hit the last line levels the
            // character.
            _eulerAngles       = new Vector3(0,  average.eulerAngles.y, 0);
            _rotation          = Quaternion.Euler(_eulerAngles);

            int groundLayer = LayerMask.NameToLayer(LayerGround);
            
            if (LookAlongVerticalDirection)
            {
                Ray ray             = new Ray(transform.position, Vector3.down);
                var rayCastHits     = Physics.RaycastAll(ray, 0.5f, 1 << groundLayer);

                if (rayCastHits.Length > 0)
                {
                    var hit = rayCastHits[0];
                
                    // The tween eases _normal toward the hit normal over 0.2 s, so the projection
                    // below uses the partly blended normal of this moment. Every call with a hit
                    // starts a new tween.
                    DOTween.To(() => _normal, x => _normal = x, hit.normal, 0.2f).SetEase(Ease.InOutCirc);
                    Vector3 rotationVectorForward         = transform.rotation * Vector3.forward;

                    // Subtracting the normal component of the forward vector leaves a forward that
                    // lies along the slope plane.
                    Vector3 projectionVectorForward       = rotationVectorForward - Vector3.Dot(rotationVectorForward, _normal) * _normal;
                    _rotation                             = Quaternion.LookRotation(projectionVectorForward, _normal);
                    
                    var eulerAngle = _rotation.eulerAngles;
                    _eulerAngles.x = eulerAngle.x;
                    _eulerAngles.z = eulerAngle.z;
                }
            }
            
            // Yaw keeps its current value, and only pitch and roll are written here.
            transform.eulerAngles = new Vector3(_eulerAngles.x, transform.eulerAngles.y, _eulerAngles.z);
        }
	}
}
