/*
 * Axis hierarchy state: an active flag with its own setter and an integer drill level.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional
{
	public interface IProviderQvAxisHierarchySupport
	{
		bool isHierarchyActive();
		
		void setHierarchyState(bool b);
		
		void setHierarchyDrillLevel(int i);
		
		int getHierarchyDrillLevel();
	}
}
