using System;
using System.Collections.Generic;
using System.Linq;
using DRARITEC.EntitySystem.Components;
using DRARITEC.EntitySystem.Models;
using DRARITEC.EntitySystem.States;
using DRARITEC.Unity;
using Newtonsoft.Json;
using UniRx;
using UnityDI;
using UnityDI.SceneObjectBinding;
using UnityEngine;

namespace DRARITEC.EntitySystem.Controllers
{
    /// <summary>
    /// Базовый контроллер, взаимодействующий с системой состояний
    /// </summary>
    public abstract class BaseEntityController : SceneObject, ITypeAndIdHandler
    {
        [SerializeField, ReadOnly] private EntityIDs _entityId;
        [SerializeField, ReadOnly] private EntityType _entityType;
        [SerializeField] private Collider _interactiveCollider;
        [JsonIgnore, ReadOnly] public bool IsInitialized;
        
        /// <summary>
        /// Очередь действий по установке состояний, выполняемые последовательно
        /// </summary>
        private Queue<Action> _setStateActions = new Queue<Action>();
        
        protected BaseEntityController()
        {
        }

        public virtual EntityFullModel BaseModel { get; protected set; }

        public event Action EntityInitilized;
        [Dependency] public BaseEntitiesController EntitiesController { get; set; }


        public Collider InteractiveCollider { get { return _interactiveCollider; } }
        public EntityIDs EntityId { get { return _entityId; } }
        public EntityType EntityType { get { return _entityType; } }
        
        [JsonIgnore] 
        public bool HasRuntimeInitialization { get; set; }
        
        [JsonIgnore] 
        public bool IsCurrentlyChangeState { get; set; }
        
        public virtual void OnEntityInitialied()
        {
            HasRuntimeInitialization = true;
            
            EntityInitilized?.Invoke();
        }
        
        #region States
        
        /// <summary>
        /// Текущий стейт
        /// </summary>
        public uScriptCode CurrentStateScript { get; private set; }
        
        public event Action StartStateExecution;

        #endregion

        #region Lifecycle

        public override void Awake()
        {
            base.Awake();
            
            Debug.Log("[BaseEntityController]: " + gameObject.name + " awakes!");
        }

        #endregion

        #region Other

        /// <summary>
        /// Обработка смены статуса на объекте - копируем статус в модель и делаем report в system контроллер для дальнейшей обработки хода квеста
        /// </summary>
        /// <param name="newStatus"></param>
        public void SetStatus(EntityStatus newStatus)
        {
            BaseModel.CurrentStatus = newStatus;
            EntitiesController.ReportEntityStatusChanged(this, newStatus);
        }

        /// <summary>
        /// Взаимодействие с другими объектами - делаем report в SystemController для дальнейшей обработки скриптов квеста
        /// </summary>
        /// <param name="interactionType"></param>
        public void OnEntityInteracted(EntityInteractionType interactionType)
        {
            EntitiesController.ReportEntityInteracted(this, interactionType);
        }

        #endregion

        #region SetState
        
        /// <summary>
        /// Есть ли действия в очереди установки состояний
        /// </summary>
        public bool HasSetStateActions => _setStateActions.Count > 0;
        
        /// <summary>
        /// Метод для установки состояния объекту - сохраняем очередь действий в _setStateActions для последовательного выполнения
        /// </summary>
        /// <param name="state">Стейт</param>
        /// <param name="isImmediate">Проигрывать одноименный стейт из модели объекта?</param>
        public void SetStateScript(EntitiesStates state = EntitiesStates.None, bool isImmediate = false, Action onComplete = null)
        {
            // Every request is queued, even when nothing is running, so state changes on one
            // object apply strictly in call order.
            _setStateActions.Enqueue(() =>
            {
                SetStateAction(state, isImmediate, onComplete);
            });
            
            Debug.Log("[BaseEntityController]: Set State queue: Enqueue saving - " + _setStateActions.Count);
            // Запускаем обработку, если есть что в очереди
            if (_setStateActions.Count == 1 && !IsCurrentlyChangeState)
            {
                Action nextAction = _setStateActions.Dequeue();
                nextAction();
            }
        }
        
        /// <summary>
        /// Устанавливает стейт на объекте (добавляем на объект скрипт со state логикой из Resources). Если immediate - запускаем выполнение,
        /// если null = первый стейт, если уже устновлен данный стейт - вызываем стандартный метод OnEntityStateChanged в контроллере,
        /// так как новый скрипт не будет назначен, а ожидаемая логика включения/выключения визуала отработана не будет.
        /// </summary>
        /// <param name="state">Стейт</param>
        /// <param name="isImmediate">Нужно ли проигрывать одноименный стейт на объекте из модели?</param>
        public void SetStateAction(EntitiesStates state = EntitiesStates.None, bool isImmediate = false, Action onComplete = null)
        {
            // Cleared in SetStateActionComplete and, when the state is undefined or an exception is
            // rethrown, here. A rethrow never calls the completion, so queued requests wait.
            IsCurrentlyChangeState = true;

            if (!Enum.IsDefined(typeof(EntitiesStates), state))
            {
                Debug.LogWarning("[BaseEntityController]: Попытка установить состояние, которого нет в EntitiesStates!");
                IsCurrentlyChangeState = false;
                SetStateActionComplete(onComplete);
                
                
                return;
            }

            // Resolves the script type for the state already in the model, so a same-state request
            // can be told apart from a stale or mismatched component.
            Type currentStateScriptType = EntitySystemTools.GetStateComponentType(_entityId, BaseModel.CurrentState);

            // Same state with the right script already attached: no new component is added, so the
            // state change is reported by hand to keep visuals in sync.
            if (BaseModel.CurrentState != EntitiesStates.None && state != EntitiesStates.None
                && BaseModel.CurrentState == state && CurrentStateScript != null && CurrentStateScript.GetType() == currentStateScriptType)
            {
                try
                {
                    EntitiesController.ReportEntityStateChanged(this, BaseModel.CurrentState);
                }
                catch (Exception e)
                {
                    Debug.LogError("[BaseEntityController]: OnEntityStateChanged error: for " + gameObject.name + " error: " + e);
                    IsCurrentlyChangeState = false;
                    throw;
                }

                BaseModel.RunStateImmediate = isImmediate;
                if (BaseModel.RunStateImmediate)
                {
                    // Execution is deferred to the end of the next frame so the state script's own
                    // setup runs first. For example, a state set in frame 10 starts executing at
                    // the end of frame 11.
                    Observable.TimerFrame(1, FrameCountType.EndOfFrame).DoOnCompleted(StartCurrentStateExecution).Subscribe();                
                }
                SetStateActionComplete(onComplete);
                return;
            }


            EntitiesStates forceState = state;
            // None means "use the initial state". A pair flagged IsInitialState wins; otherwise
            // the first listed pair is used; an empty list completes with no state.
            if (state == EntitiesStates.None)
            {
                EntitiesStates useState;
                
                EntityDataModel dataModel = EntitySystemTools.GetDataModelById(_entityId);
                EntityStatePair initialStatePair = dataModel?.States.FirstOrDefault(x => x.IsInitialState);
                if (initialStatePair != null)
                {
                    //Получаем установочный стейт из isInitial полей
                    useState = EntitySystemTools.GetEntityState(_entityId, initialStatePair);
                }
                else if (dataModel?.States.FirstOrDefault() != null)
                {
                    //Если все поля isInitial выключены, берем первый стейт вообще
                    useState = EntitySystemTools.GetEntityState(_entityId, dataModel.States.FirstOrDefault());
                    Debug.LogWarning("[BaseEntityController]: Force selected first state for entity " + _entityId + " is " + useState);
                }
                else
                {
                    useState = EntitiesStates.None;
                }

                if (useState == EntitiesStates.None)
                {
                    Debug.LogWarning(gameObject.name + " don't have first state!");
                    SetStateActionComplete(onComplete);

                    return;
                }

                forceState = useState;
            }

            // The model is updated before the old script is destroyed and before the change is
            // reported, so listeners already read the new state.
            BaseModel.CurrentState = forceState;
            
            if (CurrentStateScript != null)
            {
                Debug.Log("[BaseEntityController]: Destroing state " + CurrentStateScript + " on entity " + _entityId);
                // Destroy is deferred to the end of the frame, so the old and new state components
                // both exist briefly on the same object.
                Destroy(CurrentStateScript);
            }

            try
            {
                EntitiesController.ReportEntityStateChanged(this, BaseModel.CurrentState);
            }
            catch (Exception e)
            {
                Debug.LogError("[BaseEntityController]: OnEntityStateChanged error: for " + gameObject.name + " error: " + e);
                IsCurrentlyChangeState = false;
                throw;
            }

            Type type = null;

            try
            {
                type = EntitySystemTools.GetStateComponentType(_entityId, BaseModel.CurrentState);
            }
            catch (Exception e)
            {
                Debug.LogErrorFormat("[BaseEntityController]: Can't get State Type for state {0}, entityId {1}, GUID {2}, \n error: {3}",
                    BaseModel.CurrentState, _entityId, BaseModel.EntitiyGuid, e);
                // Completes the request so the onComplete callback and any queued requests still run.
                SetStateActionComplete(onComplete);
                return;
            }

            if (type == null)
            {
                Debug.LogWarning("[BaseEntityController]: Can't find script for state " + forceState);
                SetStateActionComplete(onComplete);

                return;
            }

            try
            {
                // The result is null if the configured type is not a uScriptCode.
                // CurrentStateScript is then null, and StartCurrentStateExecution logs an error.
                CurrentStateScript = gameObject.AddComponent(type) as uScriptCode;
            }
            catch (Exception e)
            {
                Debug.LogError("[BaseEntityController]: Can't add state " + type + "error: " + e);
                IsCurrentlyChangeState = false;
                throw;
            }

            // Stored in the model so a save taken before execution starts can resume with the same
            // flag.
            BaseModel.RunStateImmediate = isImmediate;
            if (BaseModel.RunStateImmediate)
            {
                Observable.TimerFrame(1, FrameCountType.EndOfFrame).DoOnCompleted(StartCurrentStateExecution).Subscribe();                
            }


            SetStateActionComplete(onComplete);
        }
        
        /// <summary>
        /// Обработчик завершения установки состояния - проверяет есть ли элементы в очереди и запускает следующий
        /// </summary>
        private void SetStateActionComplete(Action onComplete)
        {
            onComplete?.Invoke();
            IsCurrentlyChangeState = false;

            // Если в очереди есть элементы, берем следующий
            if (_setStateActions.Count > 0)
            {
                Action nextAction = _setStateActions.Dequeue();
                
                Debug.Log("[BaseEntityController]: SetState ActionComplete queue - " + _setStateActions.Count);
                nextAction?.Invoke();
            }
            else
            {
                Debug.Log("[BaseEntityController]: No elements in SetState queue");
            }
        }

        #endregion

        #region StateMachineFunctions
        
        /// <summary>
        /// Вызывается из стейт-скрипта, который нашел текущий объект.
        /// </summary>
        public void StartCurrentStateExecution()
        {
            if (CurrentStateScript == null)
            {
                Debug.LogError("[BaseEntityController]: Can't find current state in entity: " + _entityId + " type " + _entityType);
                return;
            }

            BaseModel.RunStateImmediate = false;
            StartStateExecution?.Invoke();
            EntitiesController.ReportEntityStateStartExecution(this, BaseModel.CurrentState);
        }

        /// <summary>
        /// Вызывается из стейта и делает report в BaseEntity Controller
        /// </summary>
        public void FinishStateExecution()
        {
            EntitiesController.ReportEntityStateFinishExecution(this, BaseModel.CurrentState);
        }

        #endregion

        #region ModelProcessing
        
        /// <summary>
        /// Записывает координаты объекта в модель и помечает IsInitialized = true
        /// </summary>
        /// <param name="dataModel"></param>
        /// <param name="fromEditor"></param>
        public virtual void Init(EntityDataModel dataModel, bool fromEditor = false)
        {
            BaseModel.LocalPosition = gameObject.transform.localPosition;
            BaseModel.LocalRotation = gameObject.transform.localRotation;
            BaseModel.Scale = gameObject.transform.localScale;

            IsInitialized = true;
        }
        
        /// <summary>
        /// Устанавливает состояние при инициализации объекта
        /// </summary>
        public void SetStateByModel(EntityFullModel model = null)
        {
            if (model == null)
            {
                SetStateScript(onComplete: () => IsInitialized = true);    
            }
            else
            {
                SetStateScript(model.CurrentState, model.RunStateImmediate, () => IsInitialized = true);
            }
        }

        /// <summary>
        /// Используется для инициализации из сохранения (из модели). Обрабатывает компоненты из модели.
        /// Удаляет компоненты, если их нет в модели, добавляет новые компоненты, которых не было в модели при сохранении.
        /// Инициализирует состояния со ссылкой на ресурсный класс состояний, чтобы можно было переключать состояния в рантайме.
        /// </summary>
        public virtual void Init(EntityFullModel serializedModel)
        {
            List<BaseComponent> newComponentsList = new List<BaseComponent>();
            EntityDataModel dataModel = EntitySystemTools.GetDataModelById(serializedModel.DataModel.EntityId);

            if (dataModel == null)
            {
                Debug.LogError("[BaseEntityController]: Can't find model for entity with ID: " + serializedModel.DataModel.EntityIDsStr + " gameobject " + gameObject.name);
                return;
            }

            foreach (BaseComponent component in dataModel.Components)
            {
                BaseComponent foundComponent = serializedModel.DataModel.Components.FirstOrDefault(x => x.ComponentGuid == component.ComponentGuid);

                if (foundComponent != null)
                {
                    newComponentsList.Add(foundComponent);
                }
            }

            foreach (BaseComponent component in dataModel.Components)
            {
                if (newComponentsList.Count(x => x.ComponentGuid == component.ComponentGuid) == 0)
                {
                    newComponentsList.Add(component.Clone());
                }
            }

            BaseModel.DataModel.States = null;
            // States are always copied from the configured data, never from the save, so edits to
            // the state list apply to old saves.
            BaseModel.DataModel.States = new List<EntityStatePair>(dataModel.States);
            
            BaseModel.DataModel.Components = null;
            BaseModel.DataModel.Components = newComponentsList;
        }
        
        public virtual void UpdatePositionInfo()
        {
            if (BaseModel == null)
            {
                Debug.LogError($"[BaseEntityController] BaseModel is null \nEntityId: {EntityId} \nControllerType: {GetType().Name}");
                
                return;
            }

            if (gameObject == null)
            {
                Debug.LogError($"[BaseEntityController] GameObject is null \nEntityId: {EntityId} \nEntityGUID: {BaseModel.EntitiyGuid}");
                
                return;
            }
            
            BaseModel.LocalPosition = gameObject.transform.localPosition;
            BaseModel.LocalRotation = gameObject.transform.localRotation;
            BaseModel.Scale = gameObject.transform.localScale;

            // ParentGuid stays unchanged when there is no parent. It becomes empty when the parent
            // carries no BaseEntityController.
            if (gameObject.transform.parent != null)
            {
                BaseEntityController parentController = gameObject.transform.parent.GetComponent<BaseEntityController>();
                BaseModel.ParentGuid = parentController != null ? parentController.BaseModel.EntitiyGuid : string.Empty;
            }
        }

        public void WipeModel()
        {
            IsInitialized = false;
            // Reading BaseModel after a wipe makes SetStatus and the state methods throw.
            BaseModel = null;
        }
        
        /// <summary>
        /// Обертка для destroy. Если нужно можно в наследниках дозаполнить.
        /// </summary>
        public virtual void Kill()
        {
            if (EntitiesController != null)
                EntitiesController.ReportEntityDestroyed(this);
            else
                Debug.LogWarning("[BaseEntityController]: Entity on gameobject " + gameObject.name + " killed before Awake!");
            
            Destroy(gameObject);
        }

        #endregion
        
        #region Other functions

        public void SetIdAndType(EntityIDs id, EntityType entityType)
        {
            _entityId = id;
            _entityType = entityType;
        }

        #endregion

        public EntityIDs GetEntityId()
        {
            return EntityId;
        }

        public EntityType GetEntityType()
        {
            return EntityType;
        }

        public virtual void OnDestroy()
        {
            HasRuntimeInitialization = false;
        }
    }
}
