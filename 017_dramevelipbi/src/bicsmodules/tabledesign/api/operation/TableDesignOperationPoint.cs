/*
 * Exposes one internal TdOperationCellObject as a public point operation. Value and range queries
 * are forwarded to the wrapped operation. Range queries pass the manager's engine, which is
 * fetched at call time. The internal point address is turned into a TableDesignSemanticPoint
 * through the manager. The several getAddress variants required by the implemented interfaces all
 * resolve to the single getAddress method. getInstance builds the wrapper through the overload
 * that takes addOperations false.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bicsmodules.tabledesign.api.address;
using dramevel.ip.bi.bicsmodules.tabledesign.api.manager;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;
using IKVM.Attributes;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
namespace dramevel.ip.bi.bicsmodules.tabledesign.api.operation
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationPoint"
	})]
	[Signature("<T:Ljava/lang/Object;S::Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/object/ITdCellObject<TS;>;:Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITdValue<+TT;>;>Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperation<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/TdOperationCellObject<TS;>;TT;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignOperationPoint<TT;>;")]
	public partial class TableDesignOperationPoint : TableDesignOperation, ITableDesignOperationPoint, ITableDesignOperation, ITdOperation, ITdValue
	{
		[LineNumberTable(29), MethodImpl(MethodImplOptions.NoInlining)]
		public override global::dramevel.ip.bi.bicsmodules.tabledesign.api.address.TableDesignSemanticAddress getAddress()
		{
			// The base operation must be a TdOperationCellObject whose address is an
			// ITdPointAddress; otherwise the casts throw.
			return TableDesignSemanticPoint.getInstance(base.getTableDesignManager(), (ITdPointAddress)(object)((TdOperationCellObject)(object)base.getOperation()).getAddress());
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			159,
			158,
			104
		}), Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/TdOperationCellObject<TS;>;Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/TableDesignManager;)V")]
		protected internal TableDesignOperationPoint(TdOperationCellObject baseOperation, TableDesignManager tableDesignManager) : base((ITdOperationInternal)baseOperation, tableDesignManager)
		{
		}

		// When addOperations is false, the operation is not registered with the manager.
		protected internal TableDesignOperationPoint(TdOperationCellObject baseOperation, TableDesignManager tableDesignManager, bool addOperations) : base((ITdOperationInternal)baseOperation, tableDesignManager, addOperations)
		{
		}

		[Signature("<T:Ljava/lang/Object;S::Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/object/ITdCellObject<TS;>;:Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITdValue<+TT;>;>(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/TdOperationCellObject<TS;>;Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/TableDesignManager;)Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperationPoint<TT;TS;>;"), LineNumberTable(24), MethodImpl(MethodImplOptions.NoInlining)]
		public static TableDesignOperationPoint getInstance(TdOperationCellObject baseOperation, TableDesignManager tableDesignManager)
		{
			// Always passes false for addOperations, which makes it differ from the two-argument
			// public path used by subclasses.
			return new TableDesignOperationPoint(baseOperation, tableDesignManager, false);
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(34), Signature("()TT;")]
		public override object getValue()
		{
			// The wrapped cell object must implement ITdValue. The value is read from it on each
			// call, not cached here.
			return ((ITdValue)(object)((TdOperationCellObject)(object)base.getOperation()).getObject()).getValue();
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(39)]
		public virtual bool hasRange()
		{
			// hasRange, getRangeArea, getRangeAxis and getRangeGenericAxis all work the same way:
			// each asks the cell operation with the manager's current engine.
			return ((TdOperationCellObject)(object)base.getOperation()).hasRange(base.getTableDesignManager().getEngine());
		}

		[LineNumberTable(44), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual TdSeperatedArea getRangeArea()
		{
			return ((TdOperationCellObject)(object)base.getOperation()).getRangeArea(base.getTableDesignManager().getEngine());
		}

		[LineNumberTable(49), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual TdAxis getRangeAxis()
		{
			return ((TdOperationCellObject)(object)base.getOperation()).getRangeAxis(base.getTableDesignManager().getEngine());
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(54)]
		public virtual TdGenericAxis getRangeGenericAxis()
		{
			return ((TdOperationCellObject)(object)base.getOperation()).getGenericRangeAxis(base.getTableDesignManager().getEngine());
		}

		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic), LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
		[NameSig("getAddress", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticPoint;")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual ITableDesignSemanticPoint getAddressAsSemanticPoint()
		{
			// The cast holds because getAddress builds its result with
			// TableDesignSemanticPoint.getInstance.
			return (TableDesignSemanticPoint)this.getAddress();
		}

		[NameSig("getAddress", "()Ldramevel.ip.bi.bicsmodules.tabledesign.api.address.TableDesignSemanticAddress;"), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic), LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining), EditorBrowsable(EditorBrowsableState.Never)]
		public virtual TableDesignSemanticAddress getAddressAsSemanticAddress()
		{
			return this.getAddress();
		}

		[NameSig("getAddress", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticAddress;"), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic), LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining), EditorBrowsable(EditorBrowsableState.Never)]
		public override ITableDesignSemanticAddress __nf926b1d26caa2a61b21c9c5b()
		{
			return this.getAddress();
		}

		[HideFromJava]
		ITableDesignSemanticPoint ITableDesignOperationPoint.getAddress()
		{
			// Explicit interface implementations route both interface getAddress members back to
			// getAddress, so every view returns the same address.
			return this.getAddressAsSemanticPoint();
		}

		[HideFromJava]
		ITableDesignSemanticAddress ITableDesignOperation.getAddress()
		{
			return this.__nf926b1d26caa2a61b21c9c5b();
		}
	}
}
