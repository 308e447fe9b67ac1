using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using YamlDotNet.RepresentationModel;

namespace System.Yaml.Serialization
{
    /// <summary>
    /// Reads YAML text (through YamlDotNet) into native objects: a mapping becomes
    /// Dictionary&lt;object, object&gt;, a sequence object[], a plain scalar null, bool, int, double or
    /// string, and a quoted scalar a string.
    /// </summary>
    public class YamlSerializer
    {
        /// <summary>
        /// One object per document in the text.
        /// </summary>
        public object[] Deserialize(string yaml)
        {
            var stream = new YamlStream();
            try
            {
                stream.Load(new StringReader(yaml));
            }
            catch (YamlDotNet.Core.YamlException e)
            {
                // Only YamlDotNet parse errors become ParseErrorException. Other exceptions pass
                // through unchanged.
                throw new ParseErrorException(e.Message);
            }
            return stream.Documents.Select(d => ToObject(d.RootNode)).ToArray();
        }

        private static object ToObject(YamlNode node)
        {
            switch (node)
            {
                case YamlMappingNode mapping:
                    // Throws when two keys convert to the same value. For example, plain 1 and 01
                    // both become the int 1, and a null key such as ~ throws as well.
                    return mapping.Children.ToDictionary(p => ToObject(p.Key), p => ToObject(p.Value));
                case YamlSequenceNode sequence:
                    return sequence.Children.Select(ToObject).ToArray();
                case YamlScalarNode scalar:
                    return ToScalar(scalar);
                default:
                    // Any other node kind maps to null.
                    return null;
            }
        }

        private static object ToScalar(YamlScalarNode scalar)
        {
            var text = scalar.Value;
            // Quoted and block scalars stay strings, so a quoted 123 is not a number.
            if (scalar.Style != YamlDotNet.Core.ScalarStyle.Plain)
            {
                return text;
            }
            if (text == "" || text == "~" || text == "null" || text == "Null" || text == "NULL")
            {
                return null;
            }
            bool flag;
            // bool.TryParse accepts any casing of true or false, such as TRUE. Words like yes and
            // no stay strings.
            if (bool.TryParse(text, out flag))
            {
                return flag;
            }
            int integer;
            // A value too large for int falls through to double. For example, 3000000000 becomes
            // the double 3E9.
            if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out integer))
            {
                return integer;
            }
            double real;
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out real))
            {
                return real;
            }
            return text;
        }
    }
}
