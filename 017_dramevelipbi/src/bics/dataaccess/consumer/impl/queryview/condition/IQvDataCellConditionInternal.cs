/*
 * Adds internal access to an origin condition to the public data cell condition.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.condition
{

	using IQvDataCellCondition = dramevel.ip.bi.bics.dataaccess.consumer.queryview.condition.IQvDataCellCondition;
	using IKVM.Attributes;

	///
	/// <summary>
	/// @exclude
	/// </summary>
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.condition.IQvDataCellCondition" })]
	public interface IQvDataCellConditionInternal : IQvDataCellCondition
	{
		// Returns the internal condition type.
		IQvConditionInternal getOriginCondition();
	}

}
