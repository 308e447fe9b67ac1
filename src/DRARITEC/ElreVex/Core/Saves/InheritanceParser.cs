/*
 * Lets a subclass parser reuse its base type's parser, fetched from ParsersFactory on first use,
 * kept, and given the same object and context. Implementing IInheritanceParser makes the writer
 * add a ClassId.
 */
namespace DRARITEC.ElreVex.Core.Saves
{
    public abstract class InheritanceParser<T, TBase> : BaseParser<T>, IInheritanceParser
        where T : TBase
    {
        protected IParser BaseParser { get; private set; }

        protected void AppendBase(T obj, SerializationContext context)
        {
            if (BaseParser == null)
                BaseParser = ParsersFactory.GetParser(typeof(TBase));
            
            BaseParser.ToJson(obj, context);
        }

        protected void FillBaseFromJson(T obj, DeserializationContext context)
        {
            if (BaseParser == null)
                BaseParser = ParsersFactory.GetParser(typeof(TBase));

            BaseParser.FillFromJson(obj, context);
        }
    }
}
