/*
 * Builds a table-design operation that places a comment text on one cell point. createComment
 * wraps the string in a TdCellComment. createOperation pairs that comment with the point address
 * and the TdCellComment class in a TdOperationCellObject. The result is handed with the manager to
 * the TableDesignOperationPoint base. The second constructor takes an operation that has already
 * been built.
 */
using dramevel.ip.bi.bicsmodules.tabledesign.api.manager;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.text;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;
using ikvm.runtime;
namespace dramevel.ip.bi.bicsmodules.tabledesign.api.operation
{
	[Signature("Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperationPoint<Ljava/lang/String;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/object/text/TdCellComment;>;")]
	public class TableDesignOperationCellComment : TableDesignOperationPoint
	{
		[LineNumberTable(12), MethodImpl(MethodImplOptions.NoInlining)]
		private static TdCellComment createComment(string value)
		{
			// TdCellComment.esm is called before each new comment is constructed.
			TdCellComment.esm();
			return new TdCellComment(value);
		}

		[Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/TableDesignManager;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/point/ITdPointAddress;Ljava/lang/String;)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/TdOperationCellObject<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/object/text/TdCellComment;>;"), MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			159,
			158,
			103
		})]
		private static TdOperationCellObject createOperation(TableDesignManager tableDesignManager, ITdPointAddress address, string value)
		{
			// The cell object type is passed as a class object alongside the comment, so the
			// operation records which kind of cell object it carries.
			TdCellComment comment = TableDesignOperationCellComment.createComment(value);
			return new TdOperationCellObject(address, Util.getClassFromTypeHandle(typeof(TdCellComment).TypeHandle), (ITdCellObject)comment);
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			159,
			163,
			111
		})]
		public TableDesignOperationCellComment(TableDesignManager tableDesignManager, ITdPointAddress address, string value) : base(TableDesignOperationCellComment.createOperation(tableDesignManager, address, value), tableDesignManager)
		{
		}

		[LineNumberTable(new byte[]
		{
			159,
			167,
			104
		}), MethodImpl(MethodImplOptions.NoInlining), Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/TdOperationCellObject<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/object/text/TdCellComment;>;Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/TableDesignManager;)V")]
		public TableDesignOperationCellComment(TdOperationCellObject operation, TableDesignManager tableDesignManager) : base(operation, tableDesignManager)
		{
		}
	}
}
