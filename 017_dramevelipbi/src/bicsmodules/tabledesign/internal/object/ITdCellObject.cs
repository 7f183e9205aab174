namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object
{
	using UUID = java.util.UUID;
	using ITdPointAddress = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.ITdPointAddress;
	using TdOperationCellObject = dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationCellObject;
	using TableDesignManager = dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager;
	using TableDesignOperationPoint = dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationPoint;

	/// <summary>
	/// A table design object that is set on a cell (text, comment, style, formula).
	/// </summary>
	public interface ITdCellObject : ITdObject
	{
		/// <returns> the public operation that wraps the given internal cell operation </returns>
		TableDesignOperationPoint convertToTableDesignOperation(TdOperationCellObject operation, TableDesignManager tableDesignManager);

		/// <returns> the cell operation that sets this object on the given address </returns>
		TdOperationCellObject deserializeTdOperation(UUID uuid, ITdPointAddress address);
	}
}
