/*
 * Editor-created asset holding energy tuning: windows that leave energy running, energy spent per
 * second, and seconds needed per restored unit.
 */
using System.Collections.Generic;
using DRARITEC.UI;
using UnityEngine;

namespace DRARITEC.ElreVex.Core.Energy
{
    [CreateAssetMenu(fileName = "EnergyConfig", menuName = "Energy/EnergyConfig")]
    public class EnergyConfig : ScriptableObject
    {
        [Header("Окна, при окрытии которых энергия не ставится на паузу")]
        public List<WindowId> NonPausedWindows;
        [Header("Сколько энергии тратится за секунду")]
        public int SpendEnergyPerSecond = 1;
        /// <summary>
        /// At the default 12 seconds, restoring 30 units takes 360 seconds.
        /// </summary>
        [Header("Сколько секунд должно пройти, что бы восстановить 1-у еденицу энергию")]
        public float SecondsToRestoreEnergy = 12f;
    }
}
