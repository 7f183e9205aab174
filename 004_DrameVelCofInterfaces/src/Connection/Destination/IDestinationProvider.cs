using System.Collections.Generic;

namespace DrameVel.Cof.Interfaces.Connection.Destination
{
    /// <summary>
    /// Provides destinations and the protocols it supports.
    /// </summary>
    public interface IDestinationProvider
    {
        /// <summary>
        /// Gets the supported protocols.
        /// </summary>
        /// <value>
        /// The protocols.
        /// </value>
        List<IProtocol> Protocols { get; }

        /// <summary>
        /// Get the list of destinations.
        /// </summary>
        /// <returns></returns>
        List<IDestination> GetDestinations();
    }
}
