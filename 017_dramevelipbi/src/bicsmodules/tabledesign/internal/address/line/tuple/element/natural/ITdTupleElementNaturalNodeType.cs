/*
 * Describes the node type of a natural tuple element through a leaf flag and a type name.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.natural
{
	public interface ITdTupleElementNaturalNodeType
	{
		bool isLeaf();
		string getNodeTypeName();
	}
}
