/*
 * Tree node with a parent link and a child list, carrying a node type and an associated
 * destination.
 */
using System.Collections.Generic;

namespace DrameVel.Cof.Interfaces.Connection.Destination
{
    public interface IDestinationNode
    {
        string Id { get; }
        string UniqueId { get; }
        string Name { get; }
        string Description { get; }
        DestinationNodeType Type { get; }
        IDestination Destination { get; }
        IDestinationNode Parent { get; }
        List<IDestinationNode> Nodes { get; }
    }
}
