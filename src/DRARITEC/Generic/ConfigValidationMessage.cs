/*
 * Builds a one-line description of a config validation problem. It names the table, then the cell
 * or row in spreadsheet style, then the cell's value if the table's CheckCell accepts the
 * coordinates, and ends with the message or "Validation failed". Colorify only appends the text.
 */
using System.Text;
using DRARITEC.Generic.Config;

namespace DRARITEC.Generic {
    public static class ConfigValidationMessage {
        private const string Alphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";

        public static string Format(IConfigTable table, int row = -1, int column = -1, string msg = null) {
            var sb = new StringBuilder();

            sb.Append("Table ").Colorify(table.ReadableName);

            if (row >= 0 && column >= 0) {
                sb.Append(" cell [").Colorify(Row(row)).Append(", ").Colorify(Column(column)).Append("]");
            }
            else if (row >= 0) {
                sb.Append(" row ").Colorify(Row(row));
            }

            if (table.CheckCell(row, column)) {
                sb.Append(" value '").Colorify(table.GetString(row, column)).Append("'");
            }

            sb.Append(" : ").Append(msg ?? "Validation failed");

            return sb.ToString();
        }

        private static StringBuilder Colorify(this StringBuilder sb, string str) {
            return sb.Append(str);
        }

        /// <summary>
        /// Converts a zero-based index to spreadsheet letters: 0 gives A and 25 gives Z. For 27: 27
        /// % 26 = 1 gives B, then 27 / 26 - 1 = 0 gives A, for "AB"; the loop stops once the value
        /// drops below 0.
        /// </summary>
        private static string Column(int column) {
            var result = string.Empty;
            while (true) {
                var remainder = column % Alphabet.Length;
                result = Alphabet[remainder] + result;

                column = column / Alphabet.Length - 1;
                if (column < 0) break;
            }
            return result;
        }

        /// <summary>
        /// Shifts a zero-based row index by two, so row 0 is shown as 2.
        /// </summary>
        private static string Row(int row) {
            return (row + 2).ToString();
        }
    }
}
