/*
 * Extends IRelationalMember with a parent typed IRelationalNode and an int index; unlike
 * IRelationalNode, it declares no children, level or node type.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.optional.hierarchy
{
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.relational.optional.memberaccess.IRelationalMember" })]
	public interface IRelationalLeaf : global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.memberaccess.IRelationalMember
	{
		global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.hierarchy.IRelationalNode getParent();

		int getIndex();
	}
}
