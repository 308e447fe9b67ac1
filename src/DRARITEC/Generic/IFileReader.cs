/*
 * Opens a file by name as a TextReader, with a plain call and a try call.
 */
using System.IO;

namespace DRARITEC.Generic
{
    public interface IFileReader
    {
        TextReader OpenFile(string filename);
        TextReader TryOpenFile(string filename);
    }
}
