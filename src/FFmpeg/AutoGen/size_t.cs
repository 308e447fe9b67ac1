/*
 * Wraps a single uint in a struct, so this size_t always holds a 32-bit unsigned value.
 */
namespace FFmpeg.AutoGen
{
    public struct size_t
    {
        public uint value;
    }
}
