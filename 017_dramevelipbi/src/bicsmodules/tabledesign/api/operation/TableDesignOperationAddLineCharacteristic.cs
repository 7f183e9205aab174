/*
 * Wraps a table design operation that adds a line for a characteristic, pairing it with a table
 * design manager in the base add-line class. One constructor builds the operation from a
 * virtualisable characteristic address and a position; the other accepts an operation that already
 * exists. The remaining members are explicit interface implementations that forward to base
 * methods. This lets the object be used through the operation, line and address interfaces alike.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.api.operation
{
	using IKVM.Attributes;
	using System.Runtime.CompilerServices;
	using java.lang;
	using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
	using dramevel.ip.bi.bicsmodules.tabledesign.api.manager;
	using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line;
	using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationAddLineCharacteristic"
	})]
	[Signature("Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperationAddLine<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/TdOperationAddLineCharacteristic;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignOperationAddLineCharacteristic;")]
	public class TableDesignOperationAddLineCharacteristic : TableDesignOperationAddLine, ITableDesignOperationAddLineCharacteristic, ITableDesignOperationAddLine, ITableDesignOperationLine, ITableDesignOperation, ITdOperation, ITdValue, ITableDesignSemanticLine, ITableDesignSemanticAddress
	{
		// Asks the address to create the add-line operation at the given position, then passes
		// that operation and the manager to the base constructor.
		[LineNumberTable(new byte[]
		{
			159, 159, 110
		})]
		public TableDesignOperationAddLineCharacteristic(ITdVirtualisableCharacteristic address, TdPosition position, TableDesignManager tableDesignManager) : base(address.createAddLineOperation(position), tableDesignManager)
		{
		}

		// Used when the add-line operation already exists; it is passed straight to the base
		// without any checks here.
		[LineNumberTable(new byte[]
		{
			159, 167, 104
		})]
		public TableDesignOperationAddLineCharacteristic(TdOperationAddLineCharacteristic operation, TableDesignManager tableDesignManager) : base(operation, tableDesignManager)
		{
		}

		[HideFromJava]
		ITableDesignSemanticLine ITableDesignOperationLine.getAddress()
		{
			// Casts the inherited address to TableDesignSemanticLine to match this interface's
			// return type; the cast throws if the address is of another kind.
			return (dramevel.ip.bi.bicsmodules.tabledesign.api.address.TableDesignSemanticLine)this.getAddress();
		}

		[HideFromJava]
		object ITableDesignOperationLine.getValue()
		{
			return this.getValue();
		}

		[HideFromJava]
		ITableDesignSemanticAddress ITableDesignOperation.getAddress()
		{
			// The general operation interface gets its address through
			// __nf926b1d26caa2a61b21c9c5b, without the line cast used above.
			return this.__nf926b1d26caa2a61b21c9c5b();
		}

		[HideFromJava]
		object ITdValue.getValue()
		{
			return this.getValue();
		}

		[HideFromJava]
		ITableDesignOperationLine ITableDesignSemanticLine.setExtent(int i)
		{
			// Returns the base setExtent result, so chained calls made through the line interface
			// keep working.
			return this.setExtent(i);
		}

		[HideFromJava]
		ITableDesignOperationAddLine ITableDesignSemanticLine.addLine(TdPosition position)
		{
			return this.addLine(position);
		}

		[HideFromJava]
		ITableDesignSemanticPoint ITableDesignSemanticLine.toPoint()
		{
			return this.toPoint();
		}

		[HideFromJava]
		ITableDesignContext ITableDesignSemanticAddress.getContext()
		{
			return this.getContext();
		}
	}
}
