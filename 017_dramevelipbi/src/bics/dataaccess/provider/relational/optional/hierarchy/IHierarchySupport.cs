/*
 * Lists IRelationalHierarchy objects and holds a single IRelationalHierarchy through a getter and
 * a setter.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.optional.hierarchy
{
	public interface IHierarchySupport
	{
		/// <summary>
		/// The Signature uses a wildcard of IRelationalHierarchy subtypes, so Java code can read
		/// elements as IRelationalHierarchy but can add nothing to the list except null.
		/// </summary>
		[global::IKVM.Attributes.Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/relational/optional/hierarchy/IRelationalHierarchy;>;")]
		global::java.util.List getHierarchies();

		global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.hierarchy.IRelationalHierarchy getHierarchy();

		void setHierarchy(global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.hierarchy.IRelationalHierarchy irh);
	}
}
