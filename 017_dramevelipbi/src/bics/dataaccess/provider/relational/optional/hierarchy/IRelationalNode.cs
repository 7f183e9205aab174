/*
 * Extends IRelationalMember with a node type, a level, a parent node, a child list and an int
 * index. A tree can therefore be walked upward through getParent and downward through getChildren.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.optional.hierarchy
{
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.relational.optional.memberaccess.IRelationalMember" })]
	public interface IRelationalNode : global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.memberaccess.IRelationalMember
	{
		global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.hierarchy.IRelationalNodeType getNodeType();

		global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.hierarchy.IRelationalLevel getLevel();

		global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.hierarchy.IRelationalNode getParent();

		// Children are typed as IRelationalMember, so a child may be an IRelationalLeaf or another
		// IRelationalNode, and a downward walk must test the type before calling getChildren
		// again.
		[global::IKVM.Attributes.Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/relational/optional/memberaccess/IRelationalMember;>;")]
		global::java.util.List getChildren();

		int getIndex();
	}
}
