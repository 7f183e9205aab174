namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object
{
	using TdOperationLineObject = dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationLineObject;
	using TableDesignManager = dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager;
	using TableDesignOperationLine = dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationLine;

	/// <summary>
	/// A table design object that is set on a whole line (row or column), such as its extent.
	/// </summary>
	public interface ITdLineObject : ITdObject
	{
		/// <returns> the public operation that wraps the given internal line operation </returns>
		TableDesignOperationLine createTableDesignOperation(TdOperationLineObject operation, TableDesignManager tableDesignManager);
	}
}
