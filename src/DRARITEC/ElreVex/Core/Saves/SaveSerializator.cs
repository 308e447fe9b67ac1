/*
 * Entry points for saving and loading: the root parser is chosen by runtime type when writing and
 * by T when reading. The root's fields get no surrounding braces or ClassId, and the reader
 * expects none.
 */
using System.Text;

namespace DRARITEC.ElreVex.Core.Saves
{
    public static class SaveSerializator
    {
        public static string CreateJson(object obj)
        {
            var stringBuilder = new StringBuilder();
            var context = new SerializationContext(stringBuilder);

            var parser = ParsersFactory.GetParser(obj.GetType());
            parser.ToJson(obj, context);

            return context.GetJson();
        }

        public static T GetObject<T>(string json)
        {
            var context = new DeserializationContext(json);

            var parser = ParsersFactory.GetParser(typeof(T));
            var obj = parser.GetObject();

            parser.FillFromJson(obj, context);

            return (T)obj;
        }
    }
}
