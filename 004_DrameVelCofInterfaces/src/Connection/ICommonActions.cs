using System.Collections.Generic;

namespace DrameVel.Cof.Interfaces.Connection
{
    /// <summary>
    /// Lists configured connections and receives the connection chosen in the connection chooser
    /// dialog.
    /// </summary>
    public interface ICommonActions
    {
        /// <summary>
        /// Returns a list of all configured connections
        /// </summary>
        /// <returns></returns>
        IList<ConnectionInfo> GetConnections();

        /// <summary>
        /// Thread-safe call of an action to call after a connection was selected in the connection chooser dialog
        /// </summary>
        /// <param name="connectionInfo"></param>
        void OnChosenConnection(ConnectionInfo connectionInfo);
    }
}
