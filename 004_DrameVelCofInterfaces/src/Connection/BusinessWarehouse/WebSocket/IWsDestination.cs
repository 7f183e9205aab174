using DrameVel.Cof.Interfaces.Connection.Destination;

namespace DrameVel.Cof.Interfaces.Connection.BusinessWarehouse.WebSocket
{
    /// <summary>
    /// Interface for WebSocket destination.
    /// </summary>
    public interface IWsDestination : IDestination
    {
        /// <summary>
        /// Gets the host.
        /// </summary>
        /// <value>
        /// The host.
        /// </value>
        string Host { get; }

        /// <summary>
        /// Gets the port.
        /// </summary>
        /// <value>
        /// The port.
        /// </value>
        string Port { get; }

        /// <summary>
        /// Gets a value indicating whether [ignore certificate error].
        /// </summary>
        /// <value>
        /// <c>true</c> if [ignore certificate error]; otherwise, <c>false</c>.
        /// </value>
        bool IgnoreCertificateErrors { get; }
    }
}
