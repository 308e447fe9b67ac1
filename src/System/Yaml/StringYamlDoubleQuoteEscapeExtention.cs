/*
 * Extension methods that let any string call YAML double-quote escaping and unescaping directly;
 * each forwards to YamlDoubleQuoteEscaping and returns its result.
 */
namespace System.Yaml
{
    internal static class StringYamlDoubleQuoteEscapeExtention
    {
        /// <summary>
        /// string.YamlDoubleQuoteEscape()
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static string YamlDoubleQuoteEscape(this string s)
        {
            return System.Yaml.YamlDoubleQuoteEscaping.Escape(s);
        }

        /// <summary>
        /// string.YamlDoubleQuoteUnescape()
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static string YamlDoubleQuoteUnescape(this string s)
        {
            // A null string reaches here without error and is passed on, so null handling is up to
            // YamlDoubleQuoteEscaping.
            return System.Yaml.YamlDoubleQuoteEscaping.Unescape(s);
        }
    }
}
