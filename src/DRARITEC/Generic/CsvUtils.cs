/*
 * Splits each line of a reader on ';' into a jagged string array, with no quote handling. The
 * reader is disposed when done.
 */
using System.Collections.Generic;
using System.IO;

namespace DRARITEC.Generic {
    public class CsvUtils {
        public const char CsvSeparator = ';';

        public static string[][] LoadTable(TextReader reader) {
            var rows = new List<string[]>();
            using (reader) {
                string row;
                while ((row = reader.ReadLine()) != null) {
                    rows.Add(row.Split(CsvSeparator));
                }
            }
            return rows.ToArray();
        }
    }
}
