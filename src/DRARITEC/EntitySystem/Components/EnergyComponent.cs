namespace DRARITEC.EntitySystem.Components
{
    public class EnergyComponent : BaseComponent
    {
        /// <summary>
        /// Plain data. No clamp or range is applied here.
        /// </summary>
        public float Energy;
    }
}
