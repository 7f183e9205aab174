/*
 * Couples a ResultSet.State value with an IRecords instance, both exposed through getters.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational
{
	public interface IResultSet
	{
		global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State getState();

		global::dramevel.ip.bi.bics.dataaccess.provider.relational.IRecords getRecords();
	}
}
