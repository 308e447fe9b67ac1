/*
 * Interned string identifier that ignores case and surrounding whitespace. Each distinct
 * lowercased, trimmed text maps to one shared Entry in a static registry, so Equals and == compare
 * entry references and GetHashCode hashes the entry object, not the characters. The first text
 * registered for a key is kept as its display form: after new StringID("Foo"), new StringID("
 * foo") is equal and ToString returns "Foo".
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace DRARITEC.Generic {
	public struct StringID : IEquatable<StringID>, IComparable<StringID> {
		class Entry {
			public string OrigStr;
			public string LowcaseStr;
		}

		static readonly Dictionary<string, Entry> Registry = new Dictionary<string, Entry>();
		static readonly Entry NullEntry = new Entry { OrigStr = string.Empty, LowcaseStr = string.Empty };

	    readonly Entry _id;

		// A default-initialised id has no entry and is treated as the empty id.
		Entry Id { get { return _id ?? NullEntry; } }

        public StringID(string str) {
	        // Null, empty and all-whitespace input reduce to the empty key, which the static
	        // constructor maps to NullEntry.
	        string lcStr = str?.ToLower(CultureInfo.InvariantCulture).Trim() ?? string.Empty;

            if (!Registry.TryGetValue(lcStr, out _id)) {
                _id = Registry[lcStr] = new Entry {OrigStr = str, LowcaseStr = lcStr};
            }
        }

	    static StringID() {
			Registry[string.Empty] = NullEntry;
		}

		public override int GetHashCode() {
			return Id.GetHashCode();
		}

		public bool IsEmpty() { return ReferenceEquals(Id, NullEntry); }
		public bool IsNotEmpty() { return !ReferenceEquals(Id, NullEntry); }

		public bool Equals(StringID other) {
			return ReferenceEquals(Id, other.Id);
		}

		public override bool Equals(object other) {
			return other is StringID && ReferenceEquals(Id, ((StringID)other).Id);
		}

		public static bool operator == (StringID id1, StringID id2) {
			return ReferenceEquals(id1.Id, id2.Id);
		}

		public static bool operator != (StringID id1, StringID id2) {
			return !ReferenceEquals(id1.Id, id2.Id);
		}

	    public int CompareTo(StringID other) {
			// Compares the lowercased forms, so ordering ignores case and surrounding whitespace.
			return String.Compare(Id.LowcaseStr, other.Id.LowcaseStr, StringComparison.InvariantCultureIgnoreCase);
		}

        public override string ToString() {
            return Id.OrigStr;
		}

		public string ToLowcaseString() {
			return Id.LowcaseStr;
		}

		public static implicit operator StringID(string str) {
			return new StringID(str);
		}

		public static implicit operator string(StringID id) {
			return id.Id.OrigStr;
		}

	    /// <summary>
	    /// Entries are never removed, so the count only grows, and it includes the empty entry.
	    /// </summary>
	    public static int RegistrySize() { return Registry.Count; }
    }
}
