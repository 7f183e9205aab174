/*
 * Passes the destination that a connection was made to on to handlers of the connected event
 * delegate in ConnectionGlobals; the destination is fixed at construction and exposed read-only.
 */
using DrameVel.Cof.Interfaces.Connection.Destination;

namespace DrameVel.Cof.Interfaces.Connection
{
    public class ConnectedEventArgs
    {
        #region Private Members

        private IDestination mDestination;

        #endregion


        #region Constructor (s) / Destructor

        public ConnectedEventArgs(IDestination iDestination)
        {
            mDestination = iDestination;
        }

        #endregion


        #region Interface Implementation

        #region Properties

        public IDestination Destination
        {
            get { return mDestination; }
        }

        #endregion

        #endregion

    }
}
