namespace dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer
{
	/// <summary>
	/// Data cell details of a tuple of the cursor model.
	/// </summary>
	public interface IRsAxisTupleDataCellDetailsMx : dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleDataCellDetails
	{
	}
}
