/*
 * Member access for a hierarchy: the IProviderHierarchy used for access, plus a support flag that
 * can be both read and set.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.metadata.optional
{
	public interface IProviderMdHierarchyMemberAccessSupport
	{
		dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchy getMemberAccessHierarchy();
		
		bool supportsMemberAccess();
		
		void setSupportsMemberAccess(bool b);
	}
}
