// Stands in for Unity's AnimatorStateInfo: which state an Animator is in and how far it got.
namespace UnityEngine
{
    public struct AnimatorStateInfo
    {
        private readonly int _hash;

        internal AnimatorStateInfo(int hash, float normalizedTime, float length)
        {
            _hash = hash;
            this.normalizedTime = normalizedTime;
            this.length = length;
        }

        public int fullPathHash => _hash;

        public int tagHash => 0;

        public float normalizedTime { get; }

        public float length { get; }

        public bool loop => false;
    }
}
