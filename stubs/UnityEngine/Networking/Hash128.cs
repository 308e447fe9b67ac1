// Stands in for UnityEngine.Hash128: a 128-bit version hash, written as 32 hex digits.
using System;
using System.Globalization;

namespace UnityEngine
{
    public struct Hash128 : IEquatable<Hash128>
    {
        private ulong _high;
        private ulong _low;

        public bool isValid => _high != 0 || _low != 0;

        public static Hash128 Parse(string hashString)
        {
            var hex = (hashString ?? "").Trim().PadRight(32, '0').Substring(0, 32);
            var hash = new Hash128();
            ulong.TryParse(hex.Substring(0, 16), NumberStyles.HexNumber, null, out hash._high);
            ulong.TryParse(hex.Substring(16), NumberStyles.HexNumber, null, out hash._low);
            return hash;
        }

        public override string ToString() => _high.ToString("x16") + _low.ToString("x16");

        public bool Equals(Hash128 other) => _high == other._high && _low == other._low;

        public override bool Equals(object obj) => obj is Hash128 other && Equals(other);

        public override int GetHashCode() => HashCode.Combine(_high, _low);

        public static bool operator ==(Hash128 a, Hash128 b) => a.Equals(b);

        public static bool operator !=(Hash128 a, Hash128 b) => !a.Equals(b);
    }
}
