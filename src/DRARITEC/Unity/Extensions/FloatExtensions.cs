namespace DRARITEC.Unity.Extensions {
    public static class FloatExtensions {
        /// <summary>
        /// Maps value linearly from [v0Min, v0Max] to [v1Min, v1Max], e.g. 0.5 from 0..1 to 0..10
        /// gives 5. Values outside the first range map outside the second.
        /// </summary>
        public static float Rerange(this float value, float v0Min, float v0Max, float v1Min, float v1Max) {
            return v1Min + (value - v0Min) * (v1Max - v1Min) / (v0Max - v0Min);
        }
    }
}
