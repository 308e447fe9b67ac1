/*
 * Holds one playable character's energy as a serializable record: current and max amounts, last
 * change time, state and a sleep flag. SetCurrentEnergy clamps and snaps the value, toggles
 * IsSleep and raises EnergySpent or EnergyRestored. SetEnergyState and SetMaxEnergy only assign
 * and notify. RemoveSubscription drops every handler of all four events.
 */
using System;
using DRARITEC.EntitySystem;
using UnityEngine;
using UnityEngine.Serialization;

namespace DRARITEC.ElreVex.Core.Energy
{
    [Serializable]
    public class CharacterEnergyData
    {
        public bool IsSleep;
        public EntityIDs PlayableCharId;
        public float CurrentEnergy;
        public float MaxEnergy;
        public DateTime LastChangeDateTime;
        public EnergyState CurrentState;

        public CharacterEnergyData(EntityIDs playableCharId, float currentEnergy, float maxEnergy, DateTime lastChangeDateTime, EnergyState currentState, bool isSleep)
        {
            PlayableCharId = playableCharId;
            CurrentEnergy = currentEnergy;
            MaxEnergy = maxEnergy;
            LastChangeDateTime = lastChangeDateTime;
            CurrentState = currentState;
            IsSleep = isSleep;
        }

        /// <summary>
        /// With current 30 and max 120 this gives 0.25; EnergyToRecover gives 90 and its normalized
        /// form gives 0.75. A max of zero yields infinity or NaN from float division.
        /// </summary>
        public float CurrentNormalizedEnergy => CurrentEnergy / MaxEnergy;

        public float EnergyToRecover => MaxEnergy - CurrentEnergy;

        public float EnergyToRecoverNormalized => (MaxEnergy - CurrentEnergy) / MaxEnergy;

        public event Action<CharacterEnergyData> EnergyRestored;
        public event Action<CharacterEnergyData> EnergySpent;
        public event Action<CharacterEnergyData> EnergyStateChanged;
        public event Action<CharacterEnergyData> MaxEnergyChanged;

        public void RemoveSubscription()
        {
            EnergyRestored = null;
            EnergySpent = null;
            EnergyStateChanged = null;
            MaxEnergyChanged = null;
        }

        public void SetCurrentEnergy(float val, DateTime changeTime)
        {
            // Values within [0, MaxEnergy] are stored with changeTime, and larger values clamp to
            // MaxEnergy. A negative value changes neither the energy nor LastChangeDateTime.
            if (val <= MaxEnergy && val >= 0)
            {
                CurrentEnergy = val;
                LastChangeDateTime = changeTime;
            }

            if (val > MaxEnergy && val > 0)
            {
                CurrentEnergy = MaxEnergy;
                LastChangeDateTime = changeTime;
            }

            // Energy never stays below 1. For example, 0.5 becomes 1, the character is marked
            // asleep and EnergySpent fires.
            if (CurrentEnergy <= 0.99f)
            {
                CurrentEnergy = 1;
                if(!IsSleep)
                    IsSleep = true;

                if(EnergySpent != null && IsSleep)
                    EnergySpent(this);
            }
            else if (MaxEnergy - CurrentEnergy <= 0.1f)
            {
                // With max 100, a value of 99.95 is first stored, then snapped to 100; sleep is
                // cleared and EnergyRestored fires.
                CurrentEnergy = MaxEnergy;
                if(IsSleep)
                    IsSleep = false;

                if(EnergyRestored != null && !IsSleep)
                    EnergyRestored(this);
            }
        }

        public void SetEnergyState(EnergyState state)
        {
            CurrentState = state;
            
            if(EnergyStateChanged != null)
                EnergyStateChanged(this);
        }

        public void SetMaxEnergy(float maxEnergy)
        {
            // CurrentEnergy is not adjusted here. If it exceeds the new max, EnergyToRecover is
            // negative until the next SetCurrentEnergy call.
            MaxEnergy = maxEnergy;
            
            if(MaxEnergyChanged != null)
                MaxEnergyChanged(this);
        }
    }
}
