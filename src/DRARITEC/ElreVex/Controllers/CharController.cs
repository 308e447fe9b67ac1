/*
 * Moves a character entity along a NavMeshAgent path and reports when it arrives. RunToPoint
 * either sets an agent destination or warps the character. Update polls CheckPointReached every
 * frame. On arrival, OnDestinationReached runs an optional look-at tween and then
 * OnMovingSequenceComplete, which notifies EntitiesController and the DestinationReached event.
 * The run state (flag, destination, stopping distance, look-at settings) lives in CharModel so a
 * deserialized model can resume it: Init(EntityFullModel) snapshots it into GoToPointData, and
 * OnEntityInitialied writes it back and restarts the run 15 frames later. SetTalk drives a talk
 * flag on the Animator.
 */
using System;
using DG.Tweening;
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.EntitySystem.Models;
using DRARITEC.ElreVex.Models;
using DRARITEC.ElreVex.Views;
using DRARITEC.Unity;
using DRARITEC.Unity.Extensions;
using UniRx;
using UnityEngine;
using UnityEngine.AI;

namespace DRARITEC.ElreVex.Controllers
{
    public class CharController : EntityController<CharModel>, ICharController, ITalkCharacter
    {
        /// <summary>
        /// Assigned in the inspector; when set, Update calls Move and UpdateView on it every frame.
        /// </summary>
        [SerializeField] private CharView _charView;
        public CharView CharView => _charView;


        /// <summary>
        /// Fetched in Awake; when the GameObject has no NavMeshAgent, RunToPoint, CheckPointReached
        /// and OnDestinationReached return without doing anything.
        /// </summary>
        private NavMeshAgent _navMeshAgent;

        /// <summary>
        /// The agent's inspector stopping distance, captured in Awake and put back by
        /// OnDestinationReached after a run that used its own stopping distance.
        /// </summary>
        private float _defaultStoppingDistance;
        /// <summary>
        /// Last enabled state Update saw; when the agent turns enabled while this is still false,
        /// Update stops the agent once and records the change.
        /// </summary>
        private bool _navMeshAgentEnabled;

        /// <summary>
        /// Snapshot of the saved run state, taken only on the first Init(EntityFullModel) call
        /// because later calls find it non-null.
        /// </summary>
        private GoToPointData _goToPointData;

        public override void Init(EntityDataModel dataModel, bool fromEditor = false)
        {
            // Reuses an existing model, so repeated Init calls keep the same CharModel instance.
            if (Model == null)
            {
                Model = new CharModel();
            }
            
            // Outside the editor the agent starts disabled; its enabled state is later tracked by
            // Update.
            if (fromEditor == false && _navMeshAgent != null)
            {
                _navMeshAgent.enabled = false;
                _navMeshAgentEnabled = false;
            }

            Model.InitModel(dataModel);
            base.Init(dataModel, fromEditor);
        }

        public override void Init(EntityFullModel serializedModel)
        {
            // The cast throws InvalidCastException if the serialized model is not a CharModel.
            Model = (CharModel)serializedModel;

            if (_goToPointData == null)
            {
                _goToPointData = new GoToPointData
                {
                    IsRunningToPoint = Model.IsRunningToPoint,
                    DestinationPoint = Model.DestinationPoint,
                    StoppingDistance = Model.StoppingDistance,
                    LookAtPointOnArrival = Model.LookAtPointOnArrival,
                    PointToLookAt = Model.PointToLookAt,
                    LookTweenDuration = Model.LookTweenDuration,
                    AdaptRotationForNavMesh = Model.AdaptRotationForNavMesh,
                };
            }

            if (_navMeshAgent != null)
            {
                _navMeshAgent.enabled = false;
                _navMeshAgentEnabled = false;
            }
            
            base.Init(serializedModel);
        }

        public override void Awake()
        {
            base.Awake();
            _navMeshAgent = GetComponent<NavMeshAgent>();

            if (_navMeshAgent == null)
            {
                return;
            }

            _defaultStoppingDistance = _navMeshAgent.stoppingDistance;
        }

        public override void OnEntityInitialied()
        {
            if (_navMeshAgent == null)
            {
                return;
            }

            if (_navMeshAgent.enabled)
            {
                _navMeshAgent.enabled = true;
                _navMeshAgentEnabled = true;
            }


            // Unity only accepts isStopped on an active agent that is placed on a NavMesh, so both
            // conditions are checked first.
            if (_navMeshAgent.isOnNavMesh && _navMeshAgent.isActiveAndEnabled)
            {
                _navMeshAgent.isStopped = true;
            }

            base.OnEntityInitialied();

            // IsRunningToPoint reads the model, so a character saved mid-run resumes here.
            if (IsRunningToPoint)
            {
                // TimerFrame(15) completes after 15 frames, and only then does DoOnCompleted
                // re-enable the agent, restore the snapshot into the model and reissue the run as
                // a walk, not a teleport.
                Observable.TimerFrame(15).DoOnCompleted(() =>
                {
                    if (!_navMeshAgent.isActiveAndEnabled)
                    {
                        _navMeshAgent.enabled = true;
                    }
                    _navMeshAgent.isStopped = false;
                    
                    if(_goToPointData != null)
                    {
                        Model.IsRunningToPoint = _goToPointData.IsRunningToPoint;
                        Model.DestinationPoint = _goToPointData.DestinationPoint;
                        Model.StoppingDistance = _goToPointData.StoppingDistance;
                        Model.LookAtPointOnArrival = _goToPointData.LookAtPointOnArrival;
                        Model.PointToLookAt = _goToPointData.PointToLookAt;
                        Model.LookTweenDuration = _goToPointData.LookTweenDuration;
                        Model.AdaptRotationForNavMesh = _goToPointData.AdaptRotationForNavMesh;
                    }
                    
                    RunToPoint(Model.DestinationPoint, false, Model.StoppingDistance);
                }).Subscribe();
            }
        }

        private void Update()
        {
            // Nothing runs until the entity is initialized, runtime-initialized and not in the
            // middle of a state change.
            if (!IsInitialized || IsCurrentlyChangeState || !HasRuntimeInitialization)
            {
                return;
            }

            if (!_navMeshAgent.enabled)
            {
                _navMeshAgentEnabled = false;
            }

            if (_navMeshAgent.enabled && !_navMeshAgentEnabled)
            {
                _navMeshAgentEnabled = true;
                _navMeshAgent.isStopped = true;
            }

            // Arrival is polled here, so the whole arrival sequence, including DestinationReached,
            // can fire from inside Update.
            CheckPointReached();

            if (_charView != null && _navMeshAgent != null && _navMeshAgent.isActiveAndEnabled)
            {
                // The view is told the character is moving whenever the agent is active and not
                // stopped.
                _charView.Move(!_navMeshAgent.isStopped);
            }

            if (_charView != null)
            {
                _charView.UpdateView();
            }
        }

        public bool IsRunningToPoint => Model.IsRunningToPoint;

        /// <summary>
        /// Walk mode resets the path and applies stoppingDistance, where the default 0 means stop
        /// on the point itself. It also records the run in the model for CheckPointReached and
        /// saving. Teleport mode clears the run flag, warps the agent and runs the arrival sequence
        /// at once, so DestinationReached fires within this call.
        /// </summary>
        public void RunToPoint(Vector3 worldPosition, bool isTeleport, float stoppingDistance = 0)
        {
            if (_navMeshAgent == null)
            {
                return;
            }

            if (!isTeleport)
            {
                _navMeshAgent.path.ClearCorners();
                _navMeshAgent.stoppingDistance = stoppingDistance;
                _navMeshAgent.isStopped = false;
                _navMeshAgent.SetDestination(worldPosition);
                Model.IsRunningToPoint = true;
                Model.DestinationPoint = worldPosition;
                Model.StoppingDistance = stoppingDistance;
                UpdatePositionInfo();
            }
            else
            {
                Model.IsRunningToPoint = false;

                if (_navMeshAgent.isActiveAndEnabled)
                {
                    _navMeshAgent.isStopped = true;
                }
                _navMeshAgent.path.ClearCorners();
                _navMeshAgent.Warp(worldPosition);

                if (_navMeshAgent.isActiveAndEnabled)
                {
                    _navMeshAgent.isStopped = false;
                }
                OnDestinationReached();
            }
        }



        /// <summary>
        /// With immediate false nothing rotates: the settings are only stored in the model for
        /// OnDestinationReached, lockYAxis is kept as AdaptRotationForNavMesh, the X and Z locks
        /// are dropped, and onComplete is not called. With immediate true, DOTween rotates the
        /// transform and calls onComplete when the tween ends.
        /// </summary>
        public void LookAtPoint(Vector3 point, float tweenDuration, bool lockXAxis, bool lockYAxis, bool lockZAxis, bool immediate, Action onComplete = null)
        {
            if (immediate == false)
            {
                Model.LookAtPointOnArrival = true;
                Model.LookTweenDuration = tweenDuration;
                Model.AdaptRotationForNavMesh = lockYAxis;
                Model.PointToLookAt = point;
                return;
            }


            // Lock flags are OR-ed into AxisConstraint bits; for example, locking X and Z gives X
            // | Z.
            var axis = lockXAxis ? AxisConstraint.X : AxisConstraint.None;
            axis |= lockYAxis ? AxisConstraint.Y : AxisConstraint.None;
            axis |= lockZAxis ? AxisConstraint.Z : AxisConstraint.None;

            transform.DOLookAt(point, tweenDuration, axis).OnComplete(() =>
            {
                if (onComplete != null)
                {
                    onComplete();
                }
            });
        }






        /// <summary>
        /// Returns true on the frame the character is within the agent's stopping distance of its
        /// destination, using straight 3D distance. Only complete or partial paths count. For
        /// example, with a stopping distance of 0.5, a distance of 0.4 ends the run, while 0.6 does
        /// not.
        /// </summary>
        public bool CheckPointReached()
        {
            if (_navMeshAgent != null && IsRunningToPoint)
            {
                if (_navMeshAgent.path.status == NavMeshPathStatus.PathComplete || _navMeshAgent.path.status == NavMeshPathStatus.PathPartial)
                {
                    if (Vector3.Distance(transform.position, _navMeshAgent.destination) <= _navMeshAgent.stoppingDistance)
                    {
                        // The run flag is cleared before the arrival sequence starts, so the next
                        // Update does not detect arrival again.
                        Model.IsRunningToPoint = false;
                        OnDestinationReached();
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Raised with the base model and the character's position once the arrival sequence,
        /// including any look-at tween, has finished.
        /// </summary>
        public event Action<EntityFullModel, Vector3> DestinationReached;


        /// <summary>
        /// Restores the default stopping distance and stops the agent. If the model asks for a look
        /// on arrival, completion waits for that tween; otherwise it completes at once.
        /// </summary>
        public void OnDestinationReached()
        {

            if (_navMeshAgent == null)
            {
                return;
            }

            _navMeshAgent.stoppingDistance = _defaultStoppingDistance;

            if (_navMeshAgent.isActiveAndEnabled)
            {
                _navMeshAgent.isStopped = true;
            }

            if (Model.LookAtPointOnArrival)
            {
                // Runs the look immediately with only the Y lock applied; OnMovingSequenceComplete
                // follows when the tween ends, LookTweenDuration seconds later.
                LookAtPoint(Model.PointToLookAt, Model.LookTweenDuration, false, Model.AdaptRotationForNavMesh, false, true, OnMovingSequenceComplete);
            }
            else
            {
                OnMovingSequenceComplete();
            }
        }

        /// <summary>
        /// Last arrival step: refreshes position info, lets the model close the run, reports to
        /// EntitiesController, then notifies event subscribers, and refreshes position info once
        /// more.
        /// </summary>
        private void OnMovingSequenceComplete()
        {
            UpdatePositionInfo();

            Model.OnRunningToPointComplete();

            EntitiesController.ReportEntityDestinationReached(this, transform.position);

            if (DestinationReached != null)
            {
                DestinationReached(BaseModel, transform.position);
            }

            UpdatePositionInfo();
        }
        public string TalkAnimatorKey => "TalkHold";

        /// <summary>
        /// Looks up the Animator on every call and sets its TalkHold bool; without an Animator it
        /// only logs an error.
        /// </summary>
        public void SetTalk(bool isTalk)
        {
            var animator = GetComponent<Animator>();
            if (animator != null)
            {
                animator.SetBool(TalkAnimatorKey, isTalk);
            }
            else
            {
                Debug.LogError($"[ShowDialogWrapper]: Can't find animator on " + gameObject.name);
            }
        }
    }
}
