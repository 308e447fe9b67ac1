/*
 * Bridges untyped callers to typed parsers: the object overloads cast to T and forward to the
 * abstract typed members, so a value of the wrong type throws InvalidCastException there.
 * GetObject returns a fresh instance to fill.
 */
namespace DRARITEC.ElreVex.Core.Saves
{
    public abstract class BaseParser<T> : IParser<T>, IParser
    {
        public virtual void ToJson(object obj, SerializationContext context)
        {
            ToJson((T) obj, context);
        }
    
        public virtual void FillFromJson(object obj, DeserializationContext context)
        {
            FillFromJson((T) obj, context);
        }

        public virtual object GetObject()
        {
            return GetObjectInstance();
        }

        public abstract void ToJson(T obj, SerializationContext context);
        public abstract void FillFromJson(T obj, DeserializationContext context);
        public abstract T GetObjectInstance();
    }
}
