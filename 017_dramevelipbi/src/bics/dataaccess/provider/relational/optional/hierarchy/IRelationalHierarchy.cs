/*
 * An IObject that exposes a hierarchy's structure through three read-only lists, of roots, levels
 * and node types; each list's element type is carried by its Signature attribute.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.optional.hierarchy
{
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.base.application.base.IObject" })]
	public interface IRelationalHierarchy : global::dramevel.ip.bi.@base.application.@base.IObject
	{
		// Roots are typed as IRelationalMember, not IRelationalNode, so by type alone a root may
		// also be an IRelationalLeaf or a literal member.
		[global::IKVM.Attributes.Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/relational/optional/memberaccess/IRelationalMember;>;")]
		global::java.util.List getRootNodes();

		[global::IKVM.Attributes.Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/relational/optional/hierarchy/IRelationalLevel;>;")]
		global::java.util.List getLevels();

		[global::IKVM.Attributes.Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/relational/optional/hierarchy/IRelationalNodeType;>;")]
		global::java.util.List getNodeTypes();
	}
}
