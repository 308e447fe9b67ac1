using System;

namespace DRARITEC.ElreVex.Core.Saves
{
    //Use it only if object from JSON hold the same amount of fields as base class
    public class DummyInheritanceParser<T, TBase> : InheritanceParser<T, TBase>
        where T : TBase
    {
        /// <summary>
        /// Writes only the base fields, so any extra fields of T are lost on save.
        /// </summary>
        public override void ToJson(T obj, SerializationContext context)
        {
            AppendBase(obj, context);    
        }

        public override void FillFromJson(T obj, DeserializationContext context)
        {
            FillBaseFromJson(obj, context);
        }

        /// <summary>
        /// T needs a public parameterless constructor, or Activator throws.
        /// </summary>
        public override T GetObjectInstance()
        {
            return Activator.CreateInstance<T>();
        }
    }
}
