/*
 * A cell-object operation whose effect covers a bounded range of cells rather than a single point.
 * It keeps one range object and answers every range query (area, axis, generic axis and affected
 * points) by passing that range the engine and this operation's address, viewed as a point
 * address. Its sub type comes from the wrapped cell object's type. Serialization marks the
 * operation as a range and appends the range's own data.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util;
using dramevel.ip.bi.bicsmodules.tabledesign;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object;
using dramevel.ip.bi.@base.service.xml;
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.range
{
	[Signature("<T::Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/object/ITdCellObject<TT;>;>Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/TdOperationCellObject<TT;>;")]
	public partial class TdOperationCellObjectRange : global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationCellObject
	{
		/// <summary>
		/// Set by each constructor and never reassigned, and all range queries below read from it.
		/// </summary>
		private readonly global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.range.TdBoundedRange range;

		/// <summary>
		/// Copy constructor. The base takes over the source's operation state, and the new
		/// operation refers to the same range instance as the source.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159, 165, 105, 108
		})]
		[Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/range/TdOperationCellObjectRange<TT;>;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TdOperationCellObjectRange(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.range.TdOperationCellObjectRange operation) : base((TdOperationObject)operation)
		{
			this.range = operation.range;
		}

		/// <summary>
		/// Version without a UUID argument. Address, class type and object go to the base
		/// constructor, and the range is stored as given.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159, 170, 108, 103
		})]
		[Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/point/ITdPointAddress;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/range/TdBoundedRange;Ljava/lang/Class<TT;>;TT;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TdOperationCellObjectRange(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.ITdPointAddress address, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.range.TdBoundedRange range, global::java.lang.Class classType, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.ITdCellObject @object) : base(address, classType, @object)
		{
			this.range = range;
		}

		/// <summary>
		/// Same as the previous constructor, but with an explicit UUID that is passed on to the
		/// base.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159, 175, 110, 103
		})]
		[Signature("(Ljava/util/UUID;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/point/ITdPointAddress;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/range/TdBoundedRange;Ljava/lang/Class<TT;>;TT;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TdOperationCellObjectRange(global::java.util.UUID uuid, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.ITdPointAddress address, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.range.TdBoundedRange range, global::java.lang.Class classType, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.ITdCellObject @object) : base(uuid, address, classType, @object)
		{
			this.range = range;
		}

		/// <summary>
		/// Returns true whatever engine is passed, which marks this operation as covering a range.
		/// </summary>
		public override bool hasRange(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdMxGridMatrixEngine engine)
		{
			return true;
		}

		[LineNumberTable(44)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea getRangeArea(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdMxGridMatrixEngine engine)
		{
			return this.range.getSeperatedArea();
		}

		/// <summary>
		/// The address is cast to a point address before the range computes the axis. An address of
		/// any other type would make this cast throw InvalidCastException.
		/// </summary>
		[LineNumberTable(49)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis getRangeAxis(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdMxGridMatrixEngine engine)
		{
			return this.range.getAxis(engine, (global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.ITdPointAddress)getAddress());
		}

		[LineNumberTable(54)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdGenericAxis getGenericRangeAxis(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdMxGridMatrixEngine engine)
		{
			return this.range.getGenericAxis(engine, (global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.ITdPointAddress)getAddress());
		}

		/// <summary>
		/// The affected cells are exactly the points the range yields for this operation's address
		/// in the given engine.
		/// </summary>
		[LineNumberTable(59)]
		[Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/engine/core/TdMxGridMatrixEngine;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/util/TdPoint;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override global::java.util.List getAreaOfEffect(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdMxGridMatrixEngine engine)
		{
			return this.range.getPoints(engine, (global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.ITdPointAddress)getAddress());
		}

		/// <summary>
		/// Passes true to getOperationSubType of the wrapped object's type. The result therefore
		/// depends on that object and not on the range.
		/// </summary>
		[LineNumberTable(64)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdOperationSubType getSubType()
		{
			return ((global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.ITdCellObject)base.getObject()).getObjectType().getOperationSubType(true);
		}

		/// <summary>
		/// Writes isRange as true on the current node, then the base operation's content, then the
		/// range's own serialized form. This order marks the node as a range operation and places
		/// the range data after the base data.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			19, 113, 104, 108
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void serializeOperation(IDomWriter domWriter, string name)
		{
			domWriter.addNodeAttribute(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomAttributes.isRange.ToString(), true);
			base.serializeOperation(domWriter, name);
			this.range.serialize(domWriter);
		}
	}
}
