/*
 * Moves a player character across the nav mesh, either toward points the player indicates or
 * toward destinations requested by other code, and reports when it arrives. Both Init overloads
 * switch the NavMeshAgent off, and the serialized one snapshots any saved run-to-point state into
 * a GoToPointData. The agent is switched back on only in OnEntityInitialied, which also resumes a
 * saved run. Each Update reads movement input while UserInputEnable is set, checks for arrival and
 * passes the agent's stopped flag to the view. Arrival runs OnDestinationReached, then an optional
 * look-at tween, then OnMovingSequenceComplete, which turns input back on and raises the arrival
 * notifications.
 */
using DG.Tweening;
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.EntitySystem.Models;
using DRARITEC.ElreVex.Core.Input;
using DRARITEC.ElreVex.Models;
using DRARITEC.ElreVex.Tools;
using DRARITEC.ElreVex.Views;
using DRARITEC.Unity;
using System;
using UnityDI;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.Events;

namespace DRARITEC.ElreVex.Controllers
{
    [RequireComponent(typeof(NavMeshAgent))]
    [RequireComponent(typeof(PlayableCharView))]
    public class PlayableCharController : EntityController<PlayableCharModel>, IPlayableCharController, ITalkCharacter
    {
        #region INJECT
        [Dependency]
        public PlayerMovementInput PlayerMovementInput { get; set; }
        #endregion

        private NavMeshAgent _navMeshAgent;
        /// <summary>
        /// Captured in Awake so OnDestinationReached can restore it after RunToPoint has overridden
        /// the stopping distance for a single trip.
        /// </summary>
        private float _defaultStoppingDistance;

        /// <summary>
        /// Longest nav mesh path, in world units, that a user-input move may follow. With the
        /// default of 5, a target reached by a 6-unit path is refused even if it lies only 3 units
        /// away in a straight line.
        /// </summary>
        [SerializeField] private float _charInputDistance = 5f;

        private PlayableCharView _charView;
        public PlayableCharView CharView
        {
            get { return _charView; }
        }

        /// <summary>
        /// Last seen state of the agent's enabled flag. Update uses it to detect the frame on which
        /// the agent is turned back on, so the agent starts out stopped.
        /// </summary>
        private bool _navMeshAgentEnabled;
        /// <summary>
        /// Snapshot of the serialized run-to-point fields. OnEntityInitialied copies it back onto
        /// Model once base initialization has run.
        /// </summary>
        private GoToPointData _goToPointData;

        #region BaseModel
        public override void Init(EntityDataModel dataModel, bool fromEditor = false)
        {
            // An existing model is kept and re-initialized rather than replaced.
            if (Model == null)
            {
                Model = new PlayableCharModel();
            }
            // Outside the editor the agent stays off until OnEntityInitialied enables it.
            if (!fromEditor)
            {
                _navMeshAgent.enabled = false;
                _navMeshAgentEnabled = false;
            }

            Model.InitModel(dataModel);
            base.Init(dataModel, fromEditor);
        }
        #endregion

        #region SerializableModel
        public override void Init(EntityFullModel serializedModel)
        {
            _navMeshAgent.enabled = false;
            _navMeshAgentEnabled = false;

            // The cast throws InvalidCastException if the serialized model is not a
            // PlayableCharModel.
            Model = (PlayableCharModel)serializedModel;

            // Only the first serialized Init takes the snapshot; later calls keep the earlier
            // values.
            if (_goToPointData == null)
            {
                _goToPointData = new GoToPointData()
                {
                    IsRunningToPoint = Model.IsRunningToPoint,
                    DestinationPoint = Model.DestinationPoint,
                    StoppingDistance = Model.StoppingDistance,
                    LookAtPointOnArrival = Model.LookAtPointOnArrival,
                    PointToLookAt = Model.PointToLookAt,
                    LookTweenDuration = Model.LookTweenDuration,
                    AdaptRotationForNavMesh = Model.AdaptRotationForNavMesh
                };
            }

            base.Init(serializedModel);
        }

        public override void OnEntityInitialied()
        {
            _navMeshAgent.enabled = true;
            _navMeshAgentEnabled = true;
            // The agent is enabled but held stopped, and input is disabled, until the restored
            // state decides whether a run resumes.
            _navMeshAgent.isStopped = true;

            UserInputEnable = false;
            base.OnEntityInitialied();

            if (_goToPointData != null)
            {
                Model.IsRunningToPoint = _goToPointData.IsRunningToPoint;
                Model.DestinationPoint = _goToPointData.DestinationPoint;
                Model.StoppingDistance = _goToPointData.StoppingDistance;

                Model.LookAtPointOnArrival = _goToPointData.LookAtPointOnArrival;
                Model.PointToLookAt = _goToPointData.PointToLookAt;
                Model.LookTweenDuration = _goToPointData.LookTweenDuration;
                Model.AdaptRotationForNavMesh = _goToPointData.AdaptRotationForNavMesh;
            }

            // A run that was in progress when the state was saved is resumed toward the stored
            // destination with the stored stopping distance.
            if (IsRunningToPoint)
            {
                if (!_navMeshAgent.isActiveAndEnabled)
                {
                    _navMeshAgent.enabled = true;
                }
                _navMeshAgent.isStopped = false;
                RunToPoint(Model.DestinationPoint, false, Model.StoppingDistance);
            }
        }
        #endregion

        public override void Awake()
        {
            base.Awake();
            _navMeshAgent = GetComponent<NavMeshAgent>();
            _charView = GetComponent<PlayableCharView>();
            // Read here, before any RunToPoint call can change it.
            _defaultStoppingDistance = _navMeshAgent.stoppingDistance;
        }

        private void Update()
        {
            // These two checks keep _navMeshAgentEnabled in step with the agent. When other code
            // re-enables the agent, the next frame stops it once.
            if (_navMeshAgent.enabled == false)
            {
                _navMeshAgentEnabled = false;
            }
            if (_navMeshAgent.enabled == true && _navMeshAgentEnabled == false)
            {
                _navMeshAgentEnabled = true;
                _navMeshAgent.isStopped = true;
            }
            // While input is enabled and both the input and the model are active, the character is
            // steered every frame. Otherwise the agent is halted, guarded by isActiveAndEnabled
            // because Unity only allows isStopped on an active agent.
            if (UserInputEnable)
            {
                if (PlayerMovementInput.IsActiveInput && Model.IsActive)
                {
                    RunToPointByUserInput(PlayerMovementInput.WorldPosition);
                }
                else
                {
                    if (_navMeshAgent.isActiveAndEnabled)
                    {
                        _navMeshAgent.isStopped = true;
                    }
                }
            }
            // Runs every frame whatever the input state, so runs started by RunToPoint can finish.
            CheckPointReached();

            if (_charView != null && _navMeshAgent.isActiveAndEnabled)
            {
                // The view plays movement whenever the agent is not stopped.
                _charView.Move(!_navMeshAgent.isStopped);
            }

            if (_charView != null)
            {
                _charView.UpdateView();
            }
        }

        public bool UserInputEnable { get; set; }
        /// <summary>
        /// Computes the whole path and measures its length, so a move is refused when the route is
        /// longer than _charInputDistance rather than judging by straight-line distance.
        /// </summary>
        public void RunToPointByUserInput(Vector3 worldPosition)
        {
            if (!_navMeshAgent.enabled || !_navMeshAgent.isActiveAndEnabled)
            {
                Debug.LogWarning("Can't run - NavMeshAgent disabled");
            }

            NavMeshPath path = new NavMeshPath();
            _navMeshAgent.isStopped = false;
            _navMeshAgent.CalculatePath(worldPosition, path);

            var distance = NavMeshTools.GetPathLength(path);
            if (distance <= _charInputDistance)
            {
                _navMeshAgent.isStopped = false;
                _navMeshAgent.SetPath(path);
            }
            else
            {
                _navMeshAgent.isStopped = true;
            }

            // With no path set, the agent is stopped, so Update reports no movement to the view.
            if (!_navMeshAgent.hasPath)
            {
                _navMeshAgent.isStopped = true;
            }
        }

        /// <summary>
        /// Editor gizmos: a cyan sphere shows the input range, a red line the current input target
        /// and a green cube the destination of a scripted run.
        /// </summary>
        private void OnDrawGizmos()
        {
            Gizmos.color = Color.cyan;
            Gizmos.DrawWireSphere(transform.position, _charInputDistance);

            Gizmos.color = Color.red;
            if (PlayerMovementInput != null && PlayerMovementInput.IsActiveInput && Model.IsActive)
            {
                Gizmos.DrawLine(transform.position, PlayerMovementInput.WorldPosition);
            }

            Gizmos.color = Color.green;
            if (IsRunningToPoint)
            {
                Gizmos.DrawCube(_navMeshAgent.destination, new Vector3(1f, 1f, 1f));
            }
        }

        public bool IsRunningToPoint
        {
            get { return Model.IsRunningToPoint; }
        }
        /// <summary>
        /// A walk uses SetDestination and records the destination and stopping distance in the
        /// model, so a saved game can resume the run. A teleport warps to the point and completes
        /// the arrival sequence at once.
        /// </summary>
        public void RunToPoint(Vector3 worldPosition, bool isTeleport, float stoppingDistance = 0f)
        {
            if (!isTeleport)
            {
                Model.IsRunningToPoint = true;

                UserInputEnable = false;
                _navMeshAgent.path.ClearCorners();
                // Values of 0.01 or less, including the default 0, keep the agent's current
                // stopping distance, while the model still stores the value as passed.
                if (stoppingDistance > 0.01f)
                {
                    _navMeshAgent.stoppingDistance = stoppingDistance;
                }
                _navMeshAgent.isStopped = false;
                _navMeshAgent.SetDestination(worldPosition);
                Model.DestinationPoint = worldPosition;
                Model.StoppingDistance = stoppingDistance;
                UpdatePositionInfo();
            }
            else
            {
                Model.IsRunningToPoint = false;

                UserInputEnable = false;

                // Warp moves the agent without walking. OnDestinationReached then stops it again
                // and runs the arrival sequence. Input is re-enabled last, which also covers the
                // case where a look-at tween has not finished yet.
                _navMeshAgent.isStopped = true;
                _navMeshAgent.path.ClearCorners();
                _navMeshAgent.Warp(worldPosition);
                _navMeshAgent.isStopped = false;

                OnDestinationReached();

                UserInputEnable = true;
            }
        }
        /// <summary>
        /// The character counts as arrived once its straight-line distance to the agent's
        /// destination is within the stopping distance, on a complete or partial path. For example,
        /// with a stopping distance of 0.5, a character 0.4 units away arrives. Returns true only
        /// on the call that handles arrival, since IsRunningToPoint is cleared then.
        /// </summary>
        public bool CheckPointReached()
        {
            if (IsRunningToPoint)
            {
                if (_navMeshAgent.path.status == NavMeshPathStatus.PathComplete || _navMeshAgent.path.status == NavMeshPathStatus.PathPartial)
                {
                    if (Vector3.Distance(transform.position, _navMeshAgent.destination) <= _navMeshAgent.stoppingDistance)
                    {
                        Model.IsRunningToPoint = false;
                        OnDestinationReached();
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// A non-immediate call only stores the request in the model, to be played on arrival; it
        /// keeps lockYAxis as AdaptRotationForNavMesh and ignores onComplete. An immediate call
        /// starts a DOTween rotation, with each lock flag ORed into the AxisConstraint, so X and Y
        /// locks give X|Y.
        /// </summary>
        public void LookAtPoint(Vector3 point, float tweenDuration, bool lockXAxis, bool lockYAxis, bool lockZAxis, bool immediate, Action onComplete = null)
        {
            if (!immediate)
            {
                Model.LookAtPointOnArrival = true;
                Model.LookTweenDuration = tweenDuration;
                Model.AdaptRotationForNavMesh = lockYAxis;
                Model.PointToLookAt = point;
            }
            else
            {
                var axis = lockXAxis ? AxisConstraint.X : AxisConstraint.None;
                axis |= lockYAxis ? AxisConstraint.Y : AxisConstraint.None;
                axis |= lockZAxis ? AxisConstraint.Z : AxisConstraint.None;
                transform.DOLookAt(point, tweenDuration, axis).OnComplete(() =>
                {
                    if(onComplete != null)
                        onComplete();
                });
            }
        }

        public event Action<EntityFullModel, Vector3> DestinationReached;
        /// <summary>
        /// Restores the default stopping distance and stops the agent. It then either tweens toward
        /// the stored look-at point, passing AdaptRotationForNavMesh as the Y lock, before
        /// finishing, or finishes at once.
        /// </summary>
        public void OnDestinationReached()
        {
            _navMeshAgent.stoppingDistance = _defaultStoppingDistance;
            _navMeshAgent.isStopped = true;

            if (Model.LookAtPointOnArrival)
            {
                LookAtPoint(Model.PointToLookAt, Model.LookTweenDuration, false, Model.AdaptRotationForNavMesh, false, true, OnMovingSequenceComplete);
            }
            else
            {
                OnMovingSequenceComplete();
            }
        }

        /// <summary>
        /// Final arrival step. It updates the position info, lets the model clear its run state and
        /// re-enables input, then reports the current position to EntitiesController and to
        /// DestinationReached subscribers.
        /// </summary>
        private void OnMovingSequenceComplete()
        {
            UpdatePositionInfo();

            Model.OnRunningToPointComplete();
            
            UserInputEnable = true;
            EntitiesController.ReportEntityDestinationReached(this, transform.position);
            if (DestinationReached != null)
            {
                DestinationReached.Invoke(BaseModel, transform.position);
            }
            UpdatePositionInfo();
        }

        #region Talk
        /// <summary>
        /// Animator bool parameter that SetTalk switches.
        /// </summary>
        public string TalkAnimatorKey
        {
            get
            {
                return "TalkHold";
            }
        }

        public void SetTalk(bool isTalk)
        {
            // The Animator is looked up on each call; without one, only an error is logged.
            var animator = GetComponent<Animator>();
            if (animator != null)
            {
                animator.SetBool(TalkAnimatorKey, isTalk);
            }
            else
            {
                Debug.LogError("[ShowDialogWrapper]: Can't find animator on " + gameObject.name);
            }
        }
        #endregion
    }
}
