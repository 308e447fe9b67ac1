/*
 * Lists eight signed and unsigned widths from 64 down to 8 bits; with implicit values UInt64 is 0
 * and is the default.
 */
namespace DalroNix {

    public enum IntegerSize
    {
        UInt64,
        Int64,
        UInt32,
        Int32,
        UInt16,
        Int16,
        UInt8,
        Int8
    }
}
