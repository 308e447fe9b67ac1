/*
 * Shows a row of slots for collecting a set number of one kind of entity and animates each pickup
 * into the panel. InitSlots rebuilds the slots, pre-fills them from already-collected items and
 * subscribes to entity interactions. OnEntityInteraction filters by guid or entity id and by
 * collectable status. CollectItem kills the scene entity, flies a dummy icon along a curved path
 * from its screen position to a slot, and fills a slot when the tween ends. OnCollectingFinished
 * ends collecting and raises AllItemsCollected half a second after every slot is filled.
 * IsCollectingAnimationActive is set during flights and cleared one second after the last landing,
 * unless all slots are filled.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DarkTonic.MasterAudio;
using DG.Tweening;
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Components;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.EntitySystem.Models;
using DRARITEC.ElreVex.Core;
using UniRx;
using UnityDI;
using UnityDI.SceneObjectBinding;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace DRARITEC.ElreVex.UI
{
    public class CollectingItemPanel : SceneObject
    {
        public event Action AllItemsCollected;
        public event Action<EntityFullModel> ItemCollected;

        [Dependency]
        public IEntitiesController EntitiesController { get; set; }

        [SerializeField]
        private AnimationCurve _animationCurve;

        [SerializeField]
        private float _curveYMultiply = 1f;
        [SerializeField]
        private int _curveXStepsCount = 10;
        [SerializeField]
        private float _flyToUiTime = 1f;
        [SerializeField]
        private GameObject _initFx;
        [SerializeField]
        private GameObject _toSlotFx;

        public bool IsPanelVisible { get; private set; }
        public bool IsCollectingActive { get; private set; }
        public bool IsCollectingAnimationActive { get; set; }
        public EntityIDs CollectableItemId { get; private set; }
        public string CollectableItemGuid { get; private set; }
        public int CollectableItemCount { get; private set; }
        public bool CollectableItemUseGuid { get; private set; }

        [SerializeField]
        private GameObject _dummySlot;
        [SerializeField]
        private CollectItemSlot _slotPrefab;

        /// <summary>
        /// This is the index of the slot the next pickup flies to. It advances on each pickup
        /// before the flight ends, so overlapping pickups aim at successive slots.
        /// </summary>
        private int _slotIndex;
        private List<CollectItemSlot> _itemSlots;

        /// <summary>
        /// This counts the dummy icons still in flight. The one-second clear of
        /// IsCollectingAnimationActive starts only when it drops to 0.
        /// </summary>
        private int _currentCollectingAnimationItemsCount;

        private Coroutine _waitCoroutine;

        private Camera Camera => Camera.main;

        /// <summary>
        /// Returns the first unfilled slot in list order, or null once every slot is filled.
        /// </summary>
        public CollectItemSlot CurrentSlot => _itemSlots.FirstOrDefault(x => x.IsSlotFilled == false);
        /// <summary>
        /// All over an empty list returns true, so a panel with zero slots counts as complete.
        /// </summary>
        public bool IsAllSlotsFilled => _itemSlots.All(x => x.IsSlotFilled);

        private const string CollectSound = "PickUp";

        public void InitSlots(EntityIDs item, int count, string guid, bool useGuid, List<EntityFullModel> initialItems)
        {
            // A zero count is only logged. Setup continues and builds no slots.
            if (count == 0)
            {
                Debug.LogError("[CollectItems]: Проверьте компараторы! Количество собираемых предметов равно 0!");
            }

            IsCollectingActive = true;

            _currentCollectingAnimationItemsCount = 0;

            SetPanelVisible(true);

            // Slot visuals come from the entity's data model: its icon and the sprite of its
            // OutlineComponent.
            var model = EntitySystemTools.GetDataModelById(item);

            var icon = model.Icon;

            var outlineComp = model.Components.FirstOrDefault(x => x is OutlineComponent) as OutlineComponent;

            // Without an outline sprite, setup stops after the panel is already shown and
            // collecting is marked active. In that case no new slots or subscription are created.
            if (outlineComp == null || outlineComp.OutlineSprite == null)
            {
                Debug.LogError($"Entity {item}don't have outline!");
                return;
            }

            var outline = outlineComp.OutlineSprite;

            // Slots from an earlier InitSlots call are destroyed before new ones are built.
            if (_itemSlots != null && _itemSlots.Count > 0)
            {
                for (var i = 0; i < _itemSlots.Count; i++)
                {
                    if (_itemSlots[i] != null)
                    {
                        Destroy(_itemSlots[i].gameObject);
                    }
                }
            }

            _itemSlots = new List<CollectItemSlot>();

            for (var i = 0; i < count; i++)
            {
                var slot = CreateNewSlot(icon, outline);
                _itemSlots.Add(slot);
            }

            CollectableItemId = item;
            CollectableItemCount = count;
            CollectableItemGuid = guid;
            CollectableItemUseGuid = useGuid;

            // Removing the handler before adding it keeps a single subscription when InitSlots
            // runs more than once.
            EntitiesController.EntityInteraction -= OnEntityInteraction;
            EntitiesController.EntityInteraction += OnEntityInteraction;

            // Each already-collected item fills one slot without animation. The loop stops once
            // all slots are filled, so extra initial items are ignored. Example: a count of 3 with
            // 5 initial items fills 3 slots, and the third OnCollectingFinished ends collecting.
            for (var i = 0; i < initialItems.Count; i++)
            {
                CurrentSlot.FillSlot();
                OnCollectingFinished();

                if (IsAllSlotsFilled)
                {
                    break;
                }
            }

            // This sets the start pointer for animated pickups. IndexOf returns -1 when
            // CurrentSlot is null, which sends CollectItem to its CurrentSlot fallback.
            _slotIndex = _itemSlots.IndexOf(CurrentSlot);
        }

        /// <summary>
        /// Both branches accept only entities whose status is Collectable. The match is on the guid
        /// when CollectableItemUseGuid is set, otherwise on the data model's entity id.
        /// </summary>
        private void OnEntityInteraction(EntityFullModel entityFullModel, EntityInteractionType entityInteractionType)
        {
            if (CollectableItemUseGuid)
            {
                if (CollectableItemGuid != entityFullModel.EntitiyGuid ||
                    entityFullModel.CurrentStatus != EntityStatus.Collectable)
                {
                    return;
                }

                CollectItem(entityFullModel);

            }
            else
            {
                if (CollectableItemId != entityFullModel.DataModel.EntityId ||
                    entityFullModel.CurrentStatus != EntityStatus.Collectable)
                {
                    return;
                }

                CollectItem(entityFullModel);
            }

        }

        public void SetPanelVisible(bool isVisible)
        {
            IsPanelVisible = isVisible;
            gameObject.SetActive(isVisible);
        }

        private void CollectItem(EntityFullModel entityFullModel)
        {
            if (!IsCollectingActive)
            {
                return;
            }

            CollectItemSlot currentSlot = null;

            // An index past the end, or -1, falls back to the first unfilled slot. A null result
            // means there is nothing left to fill.
            if (_slotIndex >= 0 && _slotIndex < _itemSlots.Count)
            {
                currentSlot = _itemSlots[_slotIndex];
            }
            else
            {
                currentSlot = CurrentSlot;
            }

            if (currentSlot == null)
            {
                return;
            }

            var item = EntitiesController.GetEntityOnLocation(entityFullModel.EntitiyGuid);

            // The path runs from the entity's world position, projected to screen by the main
            // camera, to the slot's RectTransform position.
            var slotPos = currentSlot.GetComponent<RectTransform>().position;
            var collectableRealPos = Camera.WorldToScreenPoint(item.gameObject.transform.position);

            // The model is cloned before Kill, so ItemCollected listeners receive a copy made
            // before the entity is killed.
            var entityClone = entityFullModel.Clone();

            item.Kill();

            // A temporary icon is parented to the target slot, given the slot's icon sprite and
            // made opaque. It is then placed at the entity's screen point to start its flight.
            var dummySlot = Instantiate(_dummySlot);

            dummySlot.transform.SetParent(currentSlot.transform);

            dummySlot.transform.localScale = Vector3.one;

            var dummyImg = dummySlot.GetComponent<Image>();

            dummyImg.sprite = currentSlot.IconSprite;

            dummySlot.GetComponent<CanvasGroup>().alpha = 1f;

            dummySlot.transform.position = collectableRealPos;

            dummySlot.GetComponent<UI.Misc.CollectingDummy>().PlayFx(_initFx);

            MasterAudio.PlaySound(CollectSound);

            IsCollectingAnimationActive = true;
            Debug.LogError("IsCollectingAnimationActive - " + IsCollectingAnimationActive);
            // Stopping a pending clear keeps IsCollectingAnimationActive true while this new
            // pickup is in flight.
            if (_waitCoroutine != null)
            {
                this.StopCoroutine(_waitCoroutine);
            }

            ItemCollected?.Invoke(entityClone);

            // The index advances now, before the flight ends, so the next pickup targets the
            // following slot.
            _slotIndex++;

            var path = CreatePath(dummySlot.transform.position, slotPos, _animationCurve, _curveYMultiply, _curveXStepsCount)
                .ToArray();

            _currentCollectingAnimationItemsCount++;

            // On completion, the first unfilled slot plays the landing effect and is filled; this
            // is not necessarily the slot the dummy flew to. Then the flight count drops and the
            // dummy is destroyed.
            dummySlot.transform.DOPath(path, _flyToUiTime, PathType.CatmullRom).OnComplete(() =>
            {
                CurrentSlot.PlayFx(_toSlotFx);
                CurrentSlot.FillSlot();

                _currentCollectingAnimationItemsCount--;

                // Only the last flight to land schedules the one-second clear.
                if (_currentCollectingAnimationItemsCount == 0)
                {
                    _waitCoroutine = this.StartCoroutine(WaitAndSetCollectAnimationPlaying());
                }

                OnCollectingFinished();

                Destroy(dummySlot);
            }).Play();
        }

        /// <summary>
        /// This uses a real-time wait, so the one-second delay is not scaled by Time.timeScale.
        /// </summary>
        private IEnumerator WaitAndSetCollectAnimationPlaying()
        {
            yield return new WaitForSecondsRealtime(1);
            IsCollectingAnimationActive = false;
            Debug.LogError("IsCollectingAnimationActive - " + IsCollectingAnimationActive);
        }


        /// <summary>
        /// Builds stepsCount + 1 points. For t from 0 to 1, each point is at x = distance * t and y
        /// = curve(t) * multiplier; the points are then rotated toward the end and shifted to the
        /// start. Example: start (0,0), end (0,100), 10 steps and multiplier 20 give an angle of
        /// 90. With a curve value of 1 at t = 0.5, the local point (50,20) becomes (-20,50). The
        /// last point equals the end only when curve(1) is 0.
        /// </summary>
        private static IList<Vector3> CreatePath(Vector2 startPoint, Vector2 endPoint, AnimationCurve curve,
            float curveAmplitudeMultiply, int stepsCount)
        {
            var pathList = new List<Vector3>();

            var vectorEndStart = endPoint - startPoint;
            var distance = vectorEndStart.magnitude;
            // Vector2.SignedAngle is signed (-180..180), so the rotation follows the side the
            // target is on.
            var angle = Vector2.SignedAngle(Vector2.right, vectorEndStart);

            var rotation = Quaternion.Euler(0, 0, angle);

            for (var i = 0f; i <= stepsCount; i++)
            {
                var xPos = i / stepsCount;
                var yPos = curve.Evaluate(xPos) * curveAmplitudeMultiply;
                var distancePos = distance * xPos;

                var position = rotation * (Vector3)new Vector2(distancePos, yPos) + (Vector3)startPoint;
                pathList.Add(position);
            }

            return pathList;
        }

        /// <summary>
        /// Each slot becomes a child of the panel with reset local position and scale, and its icon
        /// is hidden by InitSlot.
        /// </summary>
        private CollectItemSlot CreateNewSlot(Sprite icon, Sprite outline)
        {
            var newSlot = Instantiate(_slotPrefab.gameObject).GetComponent<CollectItemSlot>();

            newSlot.transform.SetParent(gameObject.transform);
            newSlot.transform.localPosition = new Vector3(0, 0, 0);
            newSlot.transform.localScale = new Vector3(1, 1, 1);

            newSlot.InitSlot(icon, outline);

            return newSlot;
        }

        /// <summary>
        /// Clears every external handler of both events. The entity interaction subscription is
        /// left as it is.
        /// </summary>
        public void RemoveAllSubscriptions()
        {
            ItemCollected = null;
            AllItemsCollected = null;
        }

        /// <summary>
        /// Runs after every fill, from both pre-fills and landings. Once all slots are filled it
        /// stops accepting pickups and cancels the pending clear, so IsCollectingAnimationActive
        /// stays true. It then raises AllItemsCollected after 0.5 s.
        /// </summary>
        private void OnCollectingFinished()
        {
            if (IsAllSlotsFilled)
            {
                IsCollectingActive = false;

                if (_waitCoroutine != null)
                {
                    this.StopCoroutine(_waitCoroutine);
                }
                IsCollectingAnimationActive = true;

                Observable.Timer(TimeSpan.FromSeconds(.5)).DoOnCompleted(() =>
                {
                    AllItemsCollected?.Invoke();
                }).Subscribe();
            }
        }

        /// <summary>
        /// Detaches from the controller so interactions stop reaching a destroyed panel.
        /// </summary>
        private void OnDestroy()
        {
            EntitiesController.EntityInteraction -= OnEntityInteraction;
        }


    }
}
