namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line
{
	using TdPosition = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdPosition;
	using TdOperationAddLineCharacteristic = dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationAddLineCharacteristic;

	/// <summary>
	/// A characteristic line beside which a virtual characteristic line can be added.
	/// </summary>
	public interface ITdVirtualisableCharacteristic
	{
		/// <returns> the operation that adds a characteristic line at the given position </returns>
		TdOperationAddLineCharacteristic createAddLineOperation(TdPosition position);
	}
}
