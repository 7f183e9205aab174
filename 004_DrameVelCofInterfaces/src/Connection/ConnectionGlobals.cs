/*
 * Declares the handler signatures for the connection closed and connected events, plus the closed
 * event's argument type, which carries the closed connection set once at construction.
 */
using System;

namespace DrameVel.Cof.Interfaces.Connection
{
    public class ConnectionGlobals
    {
        public delegate void ClosedEventHandler(object iSender, ClosedEventArgs iE);

        public delegate void ConnectedEventHandler(object sender, ConnectedEventArgs eventArgs);
    }

    public class ClosedEventArgs : EventArgs
    {
        #region Constructor (s) / Destructor

        public ClosedEventArgs(IConnection connection)
        {
            Connection = connection;
        }

        #endregion

        #region Interface Implementation

        #region Properties

        public IConnection Connection { get; }

        #endregion

        #endregion
    }
}
