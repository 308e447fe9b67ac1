/*
 * A table of string cells with a type, a readable name, a header, rows and source files. It is
 * loaded from a jagged string array, with or without a list of source files. Separate calls
 * validate, process and drop it, and cells are read as int, float or string, or checked, by row
 * and column.
 */
using System;
using System.Collections.Generic;

namespace DRARITEC.Generic.Config
{
    public interface IConfigTable
    {
        string Type { get; }
        string ReadableName { get; }
        IEnumerable<string[]> Rows { get; }
        string[] Header { get; }
        IEnumerable<string> SourceFiles { get; }

        event Action<IConfigTable, int, int, string> ValidationFailed;

        void LoadData(string[][] stringTable, IEnumerable<string> sourceFiles);
        void LoadData(string[][] stringTable);
        bool Validate();
        void Process();
        void DropData();

        int GetInt(int row, int column);
        float GetFloat(int row, int column);
        string GetString(int row, int column);
        bool CheckCell(int row, int column);
    }
}
