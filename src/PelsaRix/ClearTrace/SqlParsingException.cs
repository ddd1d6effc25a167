using System;

namespace PelsaRix.ClearTrace
{
    /// <summary>
    /// Exception that arises when sqlparser has failed to parse a script
    /// </summary>
    public class SqlParsingException : System.ApplicationException
    {
        public SqlParsingException()
            : base() { }
        public SqlParsingException(string message)
            : base(message) { }
        /// <summary>
        /// Keeps the underlying parser error as InnerException so its details and stack trace
        /// survive the rethrow.
        /// </summary>
        public SqlParsingException(string message
            , System.Exception inner)
            : base(message, inner) { }
    }
}
