/*
 * Declares two read-only queries: an int display level and a Hierarchy.DrillState value.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional
{
	public interface IProviderRsAxisTupleElementHierarchySupport
	{
		int getDisplayLevel();

		global::dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState getDrillState();
	}
}
