/*
 * Hierarchy details: the default node Alignment, whether posted nodes are supported, and whether,
 * and with what default Visibility, members of posted nodes can change visibility.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.metadata.optional
{
	public interface IProviderMdHierarchyDetailsSupport
	{
		dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment getDefaultNodeAlignment();
		
		bool supportsPostedNodes();
		
		bool supportsMemberOfPostedNodeVisibilityChange();
		
		dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility getDefaultForMemberOfPostedNodeVisibility();
	}
}
