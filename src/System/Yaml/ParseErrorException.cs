using System;

namespace System.Yaml
{
    /// <summary>
    /// Exception thrown when the YAML cannot be parsed
    /// </summary>
    class ParseErrorException : Exception
    {
        /// <summary>
        /// Carries only a message describing why the YAML could not be parsed.
        /// </summary>
        public ParseErrorException(string message) : base(message) { }
    }
}
