/*
 * Names six kinds, from Object to Null; Object has the implicit value 0, so it is the default.
 */
namespace DalroNix {

    public enum JObjectKind
    {
        Object,
        Array,
        String,
        Number,
        Boolean,
        Null
    }
}
