/*
 * Extends the metadata hierarchy support with mandatory and assigned flags, a hierarchy setter and
 * getter, and a due Date with its own getter and setter.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional
{
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchySupport" })]
	public interface IProviderHierarchySupport : global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchySupport
	{
		bool isActiveHierarchyMandatory();

		bool isHierarchyAssigned();

		// The setter takes an IProviderMdHierarchy while getHierarchy returns an
		// IProviderHierarchy, so the value read back is not typed as the one set.
		void setHierarchy(global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy ipmh);

		global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchy getHierarchy();

		global::java.util.Date getHierarchyDueDate();

		void setHierarchyDueDate(global::java.util.Date d);
	}
}
