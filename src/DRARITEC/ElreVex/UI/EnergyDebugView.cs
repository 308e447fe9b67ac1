/*
 * Shows the energy of the one character picked by the serialized id as a name label, a slider,
 * current/max text and its state. Awake fixes the slider range once, and Update rewrites the
 * value, text and state every frame.
 */
using DRARITEC.EntitySystem;
using DRARITEC.ElreVex.Core.Energy;
using System.Linq;
using UnityDI;
using UnityDI.SceneObjectBinding;
using UnityEngine;
using UnityEngine.UI;

namespace DRARITEC.ElreVex.UI
{
    public class EnergyDebugView : SceneObject
    {
        [SerializeField]
        private EntityIDs _characterId;
        [SerializeField]
        private Text _name;
        [SerializeField]
        private Slider _slider;
        [SerializeField]
        private Text _value;
        [SerializeField]
        private Text _type;

        [Dependency] public EnergyController EnergyController { get; set; }
        /// <summary>
        /// Evaluated on every access, searching CharactersEnergy again for the first entry with
        /// this character id. It is null when no entry matches.
        /// </summary>
        private CharacterEnergyData _energyData =>
            EnergyController.EnergyDataKeeper.CharactersEnergy.FirstOrDefault(x => x.PlayableCharId == _characterId);
        public override void Awake()
        {
            base.Awake();
            if (_energyData == null)
            {
                Debug.LogError("Can't find energy data for " + _characterId);
                return;
            }
            _name.text = _energyData.PlayableCharId.ToString();
            _slider.minValue = 0;
            // The range is set only here, so a later change to MaxEnergy shows in the text but not
            // in the slider range.
            _slider.maxValue = _energyData.MaxEnergy;
            SetValuesToView();
        }
        private void Update()
        {
            SetValuesToView();
        }
        private void SetValuesToView()
        {
            // The slider clamps the value to its range, while the text shows the raw numbers, e.g.
            // 120/100.
            _slider.value = _energyData.CurrentEnergy;
            _value.text = _energyData.CurrentEnergy + @"/" + _energyData.MaxEnergy;
            _type.text = _energyData.CurrentState.ToString();
        }


    }
}
