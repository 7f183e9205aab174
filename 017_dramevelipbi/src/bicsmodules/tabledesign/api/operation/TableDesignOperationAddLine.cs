/*
 * Wraps an internal add-line operation as a public table-design operation that also acts as a
 * semantic line. Two factory methods pick the tuple or characteristic subclass from the runtime
 * type of their input, return null for null input and throw for any other type. The constructor
 * wraps the operation object itself in a semantic line kept in a field, and most line queries,
 * merges and extent changes are forwarded to it. The value, the point conversion and the address
 * are read fresh from the underlying operation each time, while the context is built once and
 * cached.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.api.operation
{
	using global::System;
	using global::System.ComponentModel;
	using global::System.Runtime.CompilerServices;
	using global::java;
	using global::java.lang;
	using global::java.text;
	using global::java.util;
	using global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
	using global::dramevel.ip.bi.bicsmodules.tabledesign.api.address;
	using global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager;
	using global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line;
	using global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point;
	using global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;
	using global::IKVM.Attributes;

	#nullable enable

	/// <summary>
	/// Abstract: instances come from the getInstance factories, each of which returns one of two
	/// concrete subclasses.
	/// </summary>
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationAddLine", "dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticLine" })]
	[Signature("<T::Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine<+Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/ITdElementNatural;>;>Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperation<TT;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdPosition;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignOperationAddLine;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignSemanticLine;")]
	public abstract class TableDesignOperationAddLine : TableDesignOperation, ITableDesignOperationAddLine, ITableDesignSemanticLine
	{
		// Wraps the operation object itself as a line, so the operation must implement
		// ITdLineAddress; set once in the constructor and used by every delegating line query
		// below.
		private TableDesignSemanticLine address;

		// Null until getContext first runs, then holds the cached context.
		private TdContext? context;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine<+Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/ITdElementNatural;>;Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/TableDesignManager;)Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperationAddLine<+Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine<+Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/ITdElementNatural;>;>;")]
		public static TableDesignOperationAddLine? getInstance(ITdOperationAddLine operation, TableDesignManager tableDesignManager)
		{
			// Null input gives null output rather than an exception.
			if (operation == null)
			{
				return null;
			}

			// The tuple check comes first, so an operation that is both a virtual tuple element
			// and a characteristic operation gets the tuple wrapper.
			if (operation is ITdVirtualTupleElement)
			{
				return new TableDesignOperationAddLineTuple((ITdVirtualTupleElement)operation, tableDesignManager);
			}

			if (operation is TdOperationAddLineCharacteristic)
			{
				return new TableDesignOperationAddLineCharacteristic((TdOperationAddLineCharacteristic)operation, tableDesignManager);
			}

			// Any other operation type is rejected.
			throw new IllegalArgumentException();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/ITdElementNatural;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdPosition;Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/TableDesignManager;)Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperationAddLine<+Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine<+Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/ITdElementNatural;>;>;")]
		public static TableDesignOperationAddLine? getInstance(ITdElementNatural? naturalElement, TdPosition? position, TableDesignManager tableDesignManager)
		{
			if (naturalElement == null)
			{
				return null;
			}

			// Same order as above, tuple before characteristic; position may be null and is passed
			// on unchanged.
			if (naturalElement is ITdVirtualisableTuple)
			{
				return new TableDesignOperationAddLineTuple((ITdVirtualisableTuple)naturalElement, position, tableDesignManager);
			}

			if (naturalElement is ITdVirtualisableCharacteristic)
			{
				return new TableDesignOperationAddLineCharacteristic((ITdVirtualisableCharacteristic)naturalElement, position, tableDesignManager);
			}

			throw new IllegalArgumentException();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ITableDesignSemanticPoint? mergeReverse(ITableDesignSemanticLine secondLine)
		{
			// Arguments are swapped: the other line merges this line's address, so the result is
			// computed from the second line's side.
			return secondLine.merge(address);
		}

		// Always null, which matches allowsAddingLines returning false for add-line operations.
		public virtual TableDesignOperationAddLine? addLine(TdPosition position)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual TableDesignOperationLineExtent? setExtent(int pixel)
		{
			return address.setExtent(pixel);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual TdContext getContext()
		{
			// Built on the first call and stored in the field, so later calls return the same
			// instance.
			TdContext? tdContext = context;
			if (tdContext == null)
			{
				List list = new ArrayList();
				// The single context element is named after the ADD_LINE_OPERATION type and
				// carries this operation; the two null arguments are passed as they are.
				list.add(new TdContextElement(TdContextType.ADD_LINE_OPERATION.ToString(), null, null, (ITableDesignOperationAddLine)this, TdContextType.ADD_LINE_OPERATION));
				tdContext = new TdContext(list);
				context = tdContext;
			}

			return tdContext;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override global::dramevel.ip.bi.bicsmodules.tabledesign.api.address.TableDesignSemanticAddress getAddress()
		{
			// Builds a new semantic line on each call from the operation's own address, unlike the
			// address field, which wraps the operation object; the cast throws if that address is
			// not an ITdLineAddress.
			return new TableDesignSemanticLine(getTableDesignManager(), (ITdLineAddress)((ITdOperationAddLine)getOperation()).getAddress());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Lcom/sap/ip/bi/bicsmodules/tabledesign/api/address/TableDesignSemanticPoint<+Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/point/ITdPointAddress;>;")]
		public virtual TableDesignSemanticPoint? toPoint()
		{
			// The conversion uses the engine's matrix information, so the manager must have an
			// engine; the raw point is then wrapped through TableDesignSemanticPoint.getInstance.
			return TableDesignSemanticPoint.getInstance(getTableDesignManager(), ((ITdOperationAddLine)getOperation()).toPoint(getTableDesignManager().getEngine().getMatrixInformation()));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object getValue()
		{
			// The value of an add-line operation is its target position.
			return ((ITdOperationAddLine)getOperation()).getPosition();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(TT;Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/TableDesignManager;)V")]
		protected internal TableDesignOperationAddLine(ITdOperationAddLine operation, TableDesignManager tableDesignManager)
			: base((ITdOperationInternal)operation, tableDesignManager)
		{
			// Runs after the base constructor has received the operation and manager, so both
			// getters are usable here.
			address = new TableDesignSemanticLine(getTableDesignManager(), (ITdLineAddress)(object)getOperation());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool allowsConversionToPoint()
		{
			return ((ITdOperationAddLine)getOperation()).allowsConversionToPoint();
		}

		public virtual bool allowsAddingLines()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual TdLineAddressType getLineAddressType()
		{
			return address.getLineAddressType();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ITableDesignSemanticPoint? merge(ITableDesignSemanticLine secondLine)
		{
			return address.merge(secondLine);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isPresent()
		{
			return address.isPresent();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Set<Ljava/lang/Integer;>;")]
		public virtual Set getLineLocations()
		{
			return address.getLineLocations();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual TdAxis getAxis()
		{
			return address.getAxis();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual TdAddressType getAddressType()
		{
			return address.getAddressType();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			return base.hashCode();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals(object obj)
		{
			if ((object)this == obj)
			{
				return true;
			}

			// A semantic line counts as equal when this operation's wrapped line equals it, so an
			// operation and its line can compare equal.
			if (obj is TableDesignSemanticLine)
			{
				return address.equals(obj);
			}

			// For any other object, equality rests on the base comparison.
			if (!base.equals(obj))
			{
				return false;
			}

			return obj is TableDesignOperation && base.equals(obj);
		}

		// The explicit members below give each interface its declared return type by forwarding to
		// the public methods.
		[HideFromJava]
		ITableDesignSemanticLine ITableDesignOperationLine.getAddress()
		{
			// The cast holds because getAddress always builds a TableDesignSemanticLine.
			return (TableDesignSemanticLine)getAddress();
		}

		[HideFromJava]
		object ITableDesignOperationLine.getValue()
		{
			return getValue();
		}

		[HideFromJava]
		ITableDesignSemanticAddress ITableDesignOperation.getAddress()
		{
			return getAddress();
		}

		[HideFromJava]
		object ITdValue.getValue()
		{
			return getValue();
		}

		[HideFromJava]
		ITableDesignOperationLine ITableDesignSemanticLine.setExtent(int pixel)
		{
			return setExtent(pixel);
		}

		[HideFromJava]
		ITableDesignOperationAddLine ITableDesignSemanticLine.addLine(TdPosition position)
		{
			return addLine(position);
		}

		[HideFromJava]
		ITableDesignSemanticPoint ITableDesignSemanticLine.toPoint()
		{
			return toPoint();
		}

		[HideFromJava]
		ITableDesignContext ITableDesignSemanticAddress.getContext()
		{
			return getContext();
		}
	}
}
