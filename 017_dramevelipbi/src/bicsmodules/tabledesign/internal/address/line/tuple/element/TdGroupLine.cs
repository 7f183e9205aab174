/*
 * Represents the group line of one table characteristic as a line address. The axis lookup goes to
 * the matrix's address locations, presence and the query-view characteristic go to the
 * characteristic, and the line location goes to the engine's group lines for it. It writes itself
 * as a typed ADDRESS node that wraps the characteristic's own address, creates a group-line add
 * operation for a given position, and builds its table design context once and caches it.
 */
using java;
using java.lang;
using java.util;
using IKVM.Attributes;

using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bicsmodules.tabledesign.api.manager;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element
{
	[Implements(new string[] {
		"dramevel.ip.bi.bicsmodules.tabledesign.internal.address.line.ITdLineAddress",
		"dramevel.ip.bi.bicsmodules.tabledesign.internal.address.line.ITdElementNatural",
		"dramevel.ip.bi.bicsmodules.tabledesign.internal.address.line.ITdVirtualisableTuple"})]
	public class TdGroupLine : AbstractTdLineAddress, ITdLineAddress, ITdAddress, ITdAxisSupport, ITdLineLocatable, ITdElementNatural, ITdVirtualisableTuple
	{
		// Fixed at construction; lookups, serialization and the context are all keyed on it.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private ITdCharacteristicNatural characteristic;

		// Cache for getContext; null until the first call.
		private TdContext context;

		[LineNumberTable(new byte[]
		{
			159, 182, 104, 103
		})]
		public TdGroupLine(ITdCharacteristicNatural characteristic)
		{
			this.characteristic = characteristic;
		}

		[LineNumberTable(60)]
		public override TdAxis getAxis(IMatrixInformation matrixInformation)
		{
			// The address locations must be a characteristic collection, otherwise the cast throws
			// InvalidCastException.
			return ((ICharacteristicCollection)matrixInformation.getAddressLocations()).getAxis(characteristic);
		}

		public virtual ITdCharacteristicNatural getCharacteristic()
		{
			return characteristic;
		}

		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdPosition;)" +
			"Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdVirtualTupleElement<" +
			"+Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/ITdVirtualisableTupl" +
			"e;>;")]
		[LineNumberTable(78)]
		public virtual ITdVirtualTupleElement createAddLineOperation(TdPosition position)
		{
			return new TdOperationAddLineGroupLine(this, position);
		}

		[LineNumberTable(83)]
		public override TdLineAddressType getLineAddressType()
		{
			return TdLineAddressType.GROUP_LINE;
		}

		[LineNumberTable(99)]
		public virtual IQvCharacteristic getQvCharacteristic(IQueryView queryView)
		{
			return characteristic.getQvCharacteristic(queryView);
		}

		[LineNumberTable(50)]
		public override bool isPresent(TdMxGridMatrixEngine engine)
		{
			return characteristic.isPresent(engine);
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITd" +
			"OperationAddLine<*>;>;")]
		[LineNumberTable(55)]
		public override List getParentOperations()
		{
			// A group line has no parent add operations; the returned list is empty and
			// fixed-size, so adding to it throws UnsupportedOperationException.
			return Arrays.asList((object[])new ITdOperationAddLine[0]);
		}

		[LineNumberTable(new byte[]
		{
			15, 123, 107, 108, 102
		})]
		public override void serializeAddress(IDomWriter domWriter)
		{
			// The type attribute is written before the ADDRESS node is opened, and nodeCompleted
			// closes that node only after the characteristic has written its address inside it.
			domWriter.addNodeAttribute(TdAddressDeserializer.TdDomAttributes.type.ToString(), getLineAddressType().ToString());
			domWriter.addNode("ADDRESS");
			getCharacteristic().serializeAddress(domWriter);
			domWriter.nodeCompleted();
		}

		[LineNumberTable(73)]
		public override TdLineRangeContainer getLineLocation(TdMxGridMatrixEngine engine)
		{
			return engine.getGroupLines(characteristic);
		}

		[LineNumberTable(new byte[]
		{
			38, 107, 127, 27, 102, 104, 140
		})]
		public override ITableDesignContext getContext(TableDesignManager tableDesignManager)
		{
			// Built on the first call and reused afterwards, so later calls ignore the manager
			// they pass. The name comes from the first element of the characteristic's context,
			// which must hold at least one element.
			if (context == null)
			{
				TdContextElement element = new TdContextElement(((ITableDesignContextElement)characteristic.getContext(tableDesignManager).getContextElements().get(0)).getName(), getQvCharacteristic(tableDesignManager.getQueryView()), null, null, TdContextType.GROUP_LINE);
				ArrayList arrayList = new ArrayList();
				arrayList.add(element);
				context = new TdContext(arrayList);
			}
			return context;
		}

		[LineNumberTable(104)]
		public override TdAddressDeserializer deserializationMethod()
		{
			return TdAddressDeserializer.GROUP_LINE;
		}

		[LineNumberTable(109)]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			// Yields for example GROUP (X) when the characteristic prints as X.
			return new java.lang.StringBuilder("GROUP (").append(((java.lang.Object)getCharacteristic()).ToString()).append(")").ToString();
		}

		// Routes ITdElementNatural's call to the public method, so both interface views get a
		// TdOperationAddLineGroupLine for this line and position.
		[HideFromJava]
		ITdOperationAddLine ITdElementNatural.createAddLineOperation(TdPosition position)
		{
			return createAddLineOperation(position);
		}
	}
}
