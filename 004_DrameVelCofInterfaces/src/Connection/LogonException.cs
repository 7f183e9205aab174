using System;
using DrameVel.Cof.Interfaces.Connection.Destination;

namespace DrameVel.Cof.Interfaces.Connection
{
    /// <summary>
    /// Separates language-related logon failures so callers can catch them apart from general
    /// LogonException.
    /// </summary>
    public class LogonLanguageException : LogonException
    {
        public LogonLanguageException(IDestination destination, string message, Exception innerException)
            : base(destination, message, innerException)
        {
        }
    }

    /// <summary>
    /// Exception thrown when connection to backend can not be established due to unknown server or authorization
    /// isssues.
    /// </summary>
    /// <remarks>
    /// Use the InnerException to get more information about the initial error causing this exception.
    /// </remarks>
    public class LogonException : Exception
    {
        /// <summary>
        /// Destination may be null. The inner exception is optional and holds the underlying
        /// failure.
        /// </summary>
        public LogonException(IDestination destination, string message, Exception innerException = null)
            : base(message, innerException)
        {
            Destination = destination;
        }

        public IDestination Destination { get; }
    }
}
