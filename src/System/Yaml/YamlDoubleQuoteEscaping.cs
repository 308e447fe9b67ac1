using System.IO;
using YamlDotNet.Core;
using YamlDotNet.Core.Events;

namespace System.Yaml
{
    /// <summary>
    /// Escapes and unescapes the body of a YAML double-quoted scalar (without the quotes), by
    /// letting YamlDotNet write or read one such scalar.
    /// </summary>
    public static class YamlDoubleQuoteEscaping
    {
        public static string Escape(string s)
        {
            var writer = new StringWriter();
            var emitter = new Emitter(writer, new EmitterSettings().WithBestWidth(int.MaxValue));
            emitter.Emit(new StreamStart());
            emitter.Emit(new DocumentStart());
            emitter.Emit(new Scalar(null, null, s, ScalarStyle.DoubleQuoted, false, true));
            emitter.Emit(new DocumentEnd(true));
            emitter.Emit(new StreamEnd());
            var quoted = writer.ToString().TrimEnd();
            return quoted.Substring(1, quoted.Length - 2);
        }

        public static string Unescape(string s)
        {
            var parser = new Parser(new StringReader("\"" + s + "\""));
            parser.Consume<StreamStart>();
            parser.Consume<DocumentStart>();
            return parser.Consume<Scalar>().Value;
        }
    }
}
