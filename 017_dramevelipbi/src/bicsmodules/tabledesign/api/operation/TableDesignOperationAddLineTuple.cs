/*
 * Represents a table design operation that adds a line built from a tuple. The inherited
 * TableDesignOperationAddLine holds the ITdVirtualTupleElement and the TableDesignManager. An
 * instance is created either from an existing element or from a tuple address and a position, in
 * which case the address creates the add-line element. getCharacteristicMember turns that element
 * into a virtual characteristic member using the manager's matrix information. The remaining
 * members are explicit interface implementations that forward to inherited public methods, so the
 * object can be used through each table design interface it lists.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.api.operation
{
	/// <summary>
	/// The element held by the base is expected to be an ITdVirtualTupleElement, and
	/// getCharacteristicMember casts it back to that type.
	/// </summary>
	[global::IKVM.Attributes.SignatureAttribute("Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperationAddLine<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdVirtualTupleElement<+Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/ITdVirtualisableTuple;>;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignOperationAddLineTuple;")]
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationAddLineTuple" })]
	public class TableDesignOperationAddLineTuple : global::dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationAddLine, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationAddLineTuple, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationAddLine, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationLine, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITdOperation, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITdValue, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticLine, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticAddress
	{
		// Wraps an already created element; it does no work beyond the base constructor.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 164, 104 })]
		[global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdVirtualTupleElement<+Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/ITdVirtualisableTuple;>;Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/TableDesignManager;)V")]
		public TableDesignOperationAddLineTuple(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdVirtualTupleElement operation, global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tableDesignManager)
			: base(operation, tableDesignManager)
		{
		}

		// address.createAddLineOperation(position) runs before the base constructor. A null
		// address therefore throws NullReferenceException before any base state is set.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 156, 110 })]
		public TableDesignOperationAddLineTuple(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdVirtualisableTuple address, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdPosition position, global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tableDesignManager)
			: base(address.createAddLineOperation(position), tableDesignManager)
		{
		}

		// Builds a new TableDesignQvCharacteristicMemberVirtual on every call, so callers do not
		// get a cached instance. The characteristic is resolved by the held element against the
		// manager's current matrix information. The same element is also passed to the new member.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 169, 103 })]
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignQvCharacteristicMemberVirtual getCharacteristicMember()
		{
			global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager manager = base.getTableDesignManager();
			// Both casts of getOperation assume an ITdVirtualTupleElement; a different operation
			// type would throw InvalidCastException here.
			return new global::dramevel.ip.bi.bicsmodules.tabledesign.api.resultset.TableDesignQvCharacteristicMemberVirtual(manager, ((global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdVirtualTupleElement)(object)base.getOperation()).getCharacteristic(manager.getMatrixInformation()), (global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdVirtualTupleElement)(object)base.getOperation());
		}

		// For ITableDesignOperationLine the inherited address is cast to TableDesignSemanticLine,
		// so that interface sees the line form of the address.
		[global::IKVM.Attributes.HideFromJavaAttribute]
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticLine global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationLine.getAddress()
		{
			return (dramevel.ip.bi.bicsmodules.tabledesign.api.address.TableDesignSemanticLine)((global::dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationAddLine)this).getAddress();
		}

		// Both getValue interface members, here and for ITdValue, return the same inherited
		// getValue result.
		[global::IKVM.Attributes.HideFromJavaAttribute]
		object global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationLine.getValue()
		{
			return this.getValue();
		}

		// ITableDesignOperation.getAddress goes through the inherited odd-named method instead of
		// the cast used above, and returns the address as an ITableDesignSemanticAddress.
		[global::IKVM.Attributes.HideFromJavaAttribute]
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticAddress global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation.getAddress()
		{
			return ((global::dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationAddLine)this).__nf926b1d26caa2a61b21c9c5b();
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		object global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITdValue.getValue()
		{
			return this.getValue();
		}

		// Forwards to the inherited setExtent, and returns the result through the
		// ITableDesignOperationLine interface.
		[global::IKVM.Attributes.HideFromJavaAttribute]
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationLine global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticLine.setExtent(int extent)
		{
			return this.setExtent(extent);
		}

		// Forwards to the inherited addLine, so adding a line next to this one reuses the base
		// implementation.
		[global::IKVM.Attributes.HideFromJavaAttribute]
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationAddLine global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticLine.addLine(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdPosition position)
		{
			return this.addLine(position);
		}

		// Forwards to the inherited toPoint.
		[global::IKVM.Attributes.HideFromJavaAttribute]
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticPoint global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticLine.toPoint()
		{
			return this.toPoint();
		}

		// Forwards to the inherited getContext.
		[global::IKVM.Attributes.HideFromJavaAttribute]
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignContext global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticAddress.getContext()
		{
			return this.getContext();
		}
	}
}
