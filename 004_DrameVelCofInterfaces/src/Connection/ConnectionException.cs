/*
 * Reports a connection failure, keeping the cause as the inner exception and, when known, the
 * connection involved.
 */
using System;

namespace DrameVel.Cof.Interfaces.Connection
{
    public class ConnectionException : Exception
    {
        #region Constructor (s) / Destructor

        /// <summary>
        /// Connection stays null with this overload, so handlers must check it before use.
        /// </summary>
        public ConnectionException(string message, Exception innerException)
            : this(null, message, innerException)
        {
        }

        public ConnectionException(IConnection connection, string message, Exception innerException)
            : base(message, innerException)
        {
            Connection = connection;
        }

        #endregion

        #region Properties

        public IConnection Connection { get; }

        #endregion
    }
}
