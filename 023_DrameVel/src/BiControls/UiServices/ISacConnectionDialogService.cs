using System;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;

namespace BiControls.UiServices
{
    /// <summary>
    ///     Defines the service to create the Analytics Cloud connection dialog
    /// </summary>
    public interface ISacConnectionDialogService
    {
        /// <summary>
        ///     Edits the connection described by <paramref name="sacSystemInfo" />
        /// </summary>
        /// <param name="sacSystemInfo">Defines the connection to edit</param>
        /// <returns>Tuple: Bool = Indicates if OK or Cancel was pressed. ISacSystemInfo = the edited connection</returns>
        (bool confirmed, ISacSystemInfo connectionInfo) EditConnection(ISacSystemInfo sacSystemInfo);

        /// <summary>
        ///     Creates a new Analytics Cloud connection.
        /// </summary>
        /// <returns>Tuple: Bool = Indicates if OK or Cancel was pressed. ISacSystemInfo = the newly created connection</returns>
        (bool confirmed, ISacSystemInfo connectionInfo) CreateNewConnection();
    }
}
