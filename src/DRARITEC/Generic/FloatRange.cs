namespace DRARITEC.Generic {
    /// <summary>
    /// A closed interval [Lower, Upper].
    /// </summary>
    public struct FloatRange {
        public float Lower;
        public float Upper;

        public FloatRange(float lower, float upper) {
            Lower = lower;
            Upper = upper;
        }

        /// <summary>
        /// Upper minus Lower. For example, [2, 5] gives 3. The result is negative if Upper is below
        /// Lower.
        /// </summary>
        public float Distance {
            get { return Upper - Lower; }
        }
    }
}
