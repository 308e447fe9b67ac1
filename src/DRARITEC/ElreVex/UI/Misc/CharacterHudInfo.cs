/*
 * Drives one character's HUD button, and a click raises SelectCharacteClick with the serialized
 * character id. On each frame, Update shows the lock icon while the character is not purchased.
 * While the character sleeps, it also shows the sleep icon with a fill that grows as energy drops.
 * Energy data is looked up by id from EnergyController on every access.
 */
using System;
using System.Linq;
using DRARITEC.EntitySystem;
using DRARITEC.ElreVex.Core.Energy;
using UnityDI;
using UnityDI.SceneObjectBinding;
using UnityEngine;
using UnityEngine.UI;

namespace DRARITEC.ElreVex.UI.Misc
{
    [RequireComponent(typeof(Button))]
    public class CharacterHudInfo : SceneObject
    {
        [SerializeField]
        private EntityIDs _characterId;
        
        [SerializeField]
        private Sprite _buddySprite;
        [SerializeField]
        private Sprite _choosenSprite;
        [SerializeField]
        private Sprite _troubledSprite;

        [SerializeField]
        private GameObject _lockIcon;

        [SerializeField] 
        private GameObject _sleepIcon;
        [SerializeField] 
        private Image _sleepCharacterFill;
        
        private Button _button;
        public event Action<EntityIDs> SelectCharacteClick;

        [Dependency]
        public EnergyController EnergyController { get; set; }
        
        [Dependency]
        public Purchasing.InAppPurchaseController InAppPurchaseController { get; set; }
        
        public CharacterEnergyData CharacterEnergyData 
        {
            get
            {
                // This is a linear search on each call and returns null when no entry has this id;
                // Update reads it up to twice per frame.
                return EnergyController.EnergyDataKeeper.CharactersEnergy.FirstOrDefault(x => x.PlayableCharId == _characterId);
            }
        }
        
        public Sprite BuddySprite
        {
            get
            {
                return _buddySprite;
            }
        }
        
        public Sprite ChoosenSprite
        {
            get
            {
                return _choosenSprite;
            }
        }
        
        public Sprite TroubledSprite
        {
            get
            {
                return _troubledSprite;
            }
        }

        public EntityIDs CharacterId
        {
            get
            {
                return _characterId;
            }
        }
        
        public bool IsPurchased
        {
            get
            {
                return InAppPurchaseController.IsPurchased(_characterId);
            }
        }

        public override void Awake()
        {
            base.Awake();
            
            _button = GetComponent<Button>();

            _button.onClick.AddListener(OnButtonClick);

            if (CharacterEnergyData == null)
            {
                Debug.LogError($"[CharacterHudInfo]: Can't find Charracter Energy Data {_characterId}");
            }
        }

        private void Update()
        {
            // Lock state is read from the purchase controller every frame, so a purchase shows on
            // the next frame without any event.
            _lockIcon.SetActive(!InAppPurchaseController.IsPurchased(_characterId));

            if (CharacterEnergyData.IsSleep)
            {
                _sleepIcon.SetActive(true);

                // The fill is the missing share of energy: normalized energy 0.25 gives a fill of
                // 0.75, and full energy gives 0.
                _sleepCharacterFill.fillAmount = 1f - CharacterEnergyData.CurrentNormalizedEnergy;
            }
            else
            {
                _sleepIcon.SetActive(false);
            }
        }

        private void OnButtonClick()
        {
            // Subscribers receive the id, so one handler can serve several HUD entries.
            SelectCharacteClick?.Invoke(_characterId);
        }
    }
}
