/*
 * Kind of node in a destination tree: destination, hierarchy or shortcut.
 */
namespace DrameVel.Cof.Interfaces.Connection.Destination
{
    public enum DestinationNodeType
    {
        DestinationNode,
        HierarchyNode,
        ShortcutNode
    }
}
