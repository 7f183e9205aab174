using DrameVel.Cof.Interfaces.Connection.Destination;

namespace DrameVel.Cof.ConnectionService.Hierarchy
{
    /// <summary>
    ///   Interface for extension of IDestinationProvider interface.
    /// </summary>
    public interface IDestinationTreeProvider : IDestinationProvider
    {
        /// <summary>
        /// Gets the root node of the destinations tree.
        /// </summary>
        /// <returns></returns>
        IDestinationNode GetDestinationsTree();
    }
}
