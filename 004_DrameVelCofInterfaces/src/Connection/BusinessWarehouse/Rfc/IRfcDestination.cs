using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse.WebSocket;
using DrameVel.Cof.Interfaces.Connection.Destination;

namespace DrameVel.Cof.Interfaces.Connection.BusinessWarehouse.Rfc
{
    /// <summary>
    /// Interface for RFC destination.
    /// </summary>
    public interface IRfcDestination : IDestination
    {
        #region Common

        /// <summary>
        /// Gets or sets the client.
        /// </summary>
        /// <value>
        /// The client.
        /// </value>
        string Client { get; set; }

        #endregion

        #region LoadBalancing

        /// <summary>
        /// Gets or sets the name of the message server.
        /// </summary>
        /// <value>
        /// The name of the message server.
        /// </value>
        string MessageServerName { get; set; }

        /// <summary>
        /// Gets or sets the message server service.
        /// </summary>
        /// <value>
        /// The message server service.
        /// </value>
        string MessageServerService { get; set; }

        /// <summary>
        /// Gets or sets the origin.
        /// </summary>
        /// <value>
        /// The origin.
        /// </value>
        string Origin { get; set; }

        /// <summary>
        /// Gets or sets the system number.
        /// </summary>
        /// <value>
        /// The system number.
        /// </value>
        string SystemNumber { get; set; }

        /// <summary>
        /// Gets or sets the server group.
        /// </summary>
        /// <value>
        /// The server group.
        /// </value>
        string ServerGroup { get; set; }

        #endregion

        #region PlainRFC

        /// <summary>
        /// Gets or sets the sap router.
        /// </summary>
        /// <value>
        /// The sap router.
        /// </value>
        string SapRouter { get; set; }

        /// <summary>
        /// Gets or sets the gateway host.
        /// </summary>
        /// <value>
        /// The gateway host.
        /// </value>
        string GatewayHost { get; set; }

        /// <summary>
        /// Gets or sets the gateway service no.
        /// </summary>
        /// <value>
        /// The gateway service no.
        /// </value>
        string GatewayServiceNo { get; set; }

        #endregion

        #region Sso

        /// <summary>
        /// Gets or sets the name of the SNC partner.
        /// </summary>
        /// <value>
        /// The name of the SNC partner.
        /// </value>
        string SncPartnerName { get; set; }

        /// <summary>
        /// Gets or sets the SNC quality.
        /// </summary>
        /// <value>
        /// The SNC quality.
        /// </value>
        string SncQuality { get; set; }

        /// <summary>
        /// Gets or sets the SNC no sso.
        /// </summary>
        /// <value>
        /// The SNC no sso.
        /// </value>
        string SncNoSso { get; set; }

        
        #endregion
    }
}
