/*
 * Root selection type that only reports its Selection.ComponentType; the list and single-member
 * forms extend it.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.optional.selections
{
	public interface IRelationalSelection
	{
		global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType getType();
	}
}
