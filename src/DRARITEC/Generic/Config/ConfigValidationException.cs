/*
 * An exception that points at a config table, optionally a row and a column, and carries a short
 * message. Message is rebuilt by ConfigValidationMessage.Format on every read, and -1 for row or
 * column means that coordinate is not given.
 */
using System;

namespace DRARITEC.Generic.Config {
    public class ConfigValidationException : Exception {
        private readonly IConfigTable _table;
        private readonly string _message;
        private readonly int _row = -1;
        private readonly int _column = -1;

        public ConfigValidationException(IConfigTable table, int row = -1, int column = -1, string message = null) {
            _table = table;
            _row = row;
            _column = column;
            _message = message;
        }

        public override string Message {
            get { return ConfigValidationMessage.Format(_table, _row, _column, _message); }
        }

        public IConfigTable Table {
            get { return _table; }
        }

        public int Row {
            get { return _row; }
        }

        public int Column {
            get { return _column; }
        }

        public string ShortMessage {
            get { return _message; }
        }
    }
}
