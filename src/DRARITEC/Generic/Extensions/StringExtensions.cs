namespace DRARITEC.Generic.Extensions {
    public static class StringExtensions {
        /// <summary>
        /// True for any non-null string with at least one character, including whitespace.
        /// </summary>
        public static bool IsNotEmpty(this string s) {
            return !string.IsNullOrEmpty(s);
        }
    }
}
