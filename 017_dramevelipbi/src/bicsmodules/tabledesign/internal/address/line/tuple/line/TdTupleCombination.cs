/*
 * Represents a table-design line address built from a combination of natural tuple elements plus
 * at most one virtual tuple element. getInstance sorts a mixed element collection into those two
 * parts before construction. Locating the line first checks that every element lies on one axis,
 * then narrows the line range element by element. The combination can be written to a DOM writer
 * as nested ADDRESS nodes. It can also be turned into a point address that pairs it with a line
 * made from its characteristics.
 */
using java.lang;
using java.util;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bicsmodules.tabledesign.api.address;
using dramevel.ip.bi.bicsmodules.tabledesign.api.manager;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line
{
	public class TdTupleCombination : AbstractTdTupleLine, ITdTupleCombination, ITdTupleLine, ITdTuple, ITdLineAddress, ITdAddress, ITdAxisSupport, ITdLineLocatable, ITdLinePoint
	{
		public TdTupleCombination(Collection naturalElements, ITdVirtualTupleElement virtualElement) : base(naturalElements, virtualElement)
		{
		}

		public TdTupleCombination(Map naturalElements, ITdVirtualTupleElement virtualElement) : base(naturalElements, virtualElement)
		{
		}

		/// <summary>
		/// Both explicit interface forms forward to the public getContext, so all of them return
		/// the same context.
		/// </summary>
		ITableDesignContext ITdLineAddress.getContext(TableDesignManager tableDesignManager)
		{
			return this.getContext(tableDesignManager);
		}

		ITableDesignContext ITdAddress.getContext(TableDesignManager tableDesignManager)
		{
			return this.getContext(tableDesignManager);
		}

		/// <summary>
		/// Natural elements go to the list in iteration order and the first virtual element is
		/// kept. A second virtual element, or an element of any other kind, throws
		/// IllegalArgumentException. With no virtual element, null is passed.
		/// </summary>
		public static TdTupleCombination getInstance(Collection elements)
		{
			ArrayList arrayList = new ArrayList(elements.size());
			ITdVirtualTupleElement iTdVirtualTupleElement = null;
			Iterator iterator = elements.iterator();
			while (iterator.hasNext())
			{
				ITdTupleElement iTdTupleElement = (ITdTupleElement)iterator.next();
				if (iTdTupleElement is ITdTupleElementNatural)
				{
					arrayList.add((ITdTupleElementNatural)iTdTupleElement);
				}
				else
				{
					if (!(iTdTupleElement is ITdVirtualTupleElement) || iTdVirtualTupleElement != null)
					{
						throw new IllegalArgumentException();
					}
					iTdVirtualTupleElement = (ITdVirtualTupleElement)iTdTupleElement;
				}
			}
			return new TdTupleCombination(arrayList, iTdVirtualTupleElement);
		}

		/// <summary>
		/// Returns null if the elements are not on a single axis, if any element has no line
		/// location, or if combining with subset yields null; the virtual element is combined last.
		/// </summary>
		public override TdLineRangeContainer getLineLocation(TdMxGridMatrixEngine engine)
		{
			TdLineRangeContainer tdLineRangeContainer = null;
			// With no natural elements and no virtual element, getAxis returns null, so the result
			// is null here.
			if (this.getAxis(engine.getMatrixInformation()) == null)
			{
				return null;
			}
			Iterator iterator = this.getNaturalElements().values().iterator();
			while (iterator.hasNext())
			{
				ITdTupleElementNatural tupleElement = (ITdTupleElementNatural)iterator.next();
				TdLineRangeContainer lineLocation = tupleElement.getLineLocation(engine);
				if (lineLocation == null)
				{
					return null;
				}
				tdLineRangeContainer = ((tdLineRangeContainer != null) ? tdLineRangeContainer.subset(lineLocation) : lineLocation);
				if (tdLineRangeContainer == null)
				{
					return null;
				}
			}
			if (this.getVirtualElement() != null)
			{
				TdLineRangeContainer lineLocation2 = this.getVirtualElement().getLineLocation(engine);
				if (lineLocation2 == null)
				{
					return null;
				}
				tdLineRangeContainer = ((tdLineRangeContainer != null) ? tdLineRangeContainer.subset(lineLocation2) : lineLocation2);
			}
			return tdLineRangeContainer;
		}

		/// <summary>
		/// Axes are compared by reference. A null axis seen before any non-null one is passed over,
		/// so for axes null, X, X the result is X. A null after a non-null one, as in X, null,
		/// gives null.
		/// </summary>
		public override TdAxis getAxis(IMatrixInformation matrixInformation)
		{
			TdAxis tdAxis = null;
			Iterator iterator = this.getNaturalElements().values().iterator();
			while (iterator.hasNext())
			{
				ITdTupleElementNatural tupleElement = (ITdTupleElementNatural)iterator.next();
				// The address locations are cast to ITupleCollection, so they must implement it.
				TdAxis axis = ((ITupleCollection)matrixInformation.getAddressLocations()).getAxis(tupleElement);
				tdAxis = ((tdAxis != null) ? tdAxis : axis);
				if (tdAxis != axis)
				{
					return null;
				}
			}
			if (this.getVirtualElement() != null)
			{
				TdAxis axis2 = this.getVirtualElement().getAxis(matrixInformation);
				tdAxis = ((tdAxis != null) ? tdAxis : axis2);
				if (tdAxis != axis2)
				{
					return null;
				}
			}
			return tdAxis;
		}

		public override TdLineAddressType getLineAddressType()
		{
			return TdLineAddressType.TUPLE_COMBINATION_BASE;
		}

		public override void serializeAddress(IDomWriter domWriter)
		{
			// The type attribute is written onto the current node before any ADDRESS child is
			// opened; each child is closed with nodeCompleted before the next one starts.
			domWriter.addNodeAttribute(TdAddressDeserializer.TdDomAttributes.type.ToString(), this.getLineAddressType().ToString());
			Iterator iterator = this.getNaturalElements().keySet().iterator();
			while (iterator.hasNext())
			{
				ITdCharacteristicNatural characteristic = (ITdCharacteristicNatural)iterator.next();
				domWriter.addNode("ADDRESS");
				((ITdTupleElementNatural)this.getNaturalElements().get(characteristic)).serializeAddress(domWriter);
				domWriter.nodeCompleted();
			}
			// The virtual element is always written last, after all natural elements in key-set
			// order.
			if (this.getVirtualElement() != null)
			{
				domWriter.addNode("ADDRESS");
				this.getVirtualElement().serializeAddress(domWriter);
				domWriter.nodeCompleted();
			}
		}

		public override TdAddressDeserializer deserializationMethod()
		{
			return TdAddressDeserializer.TUPLE_COMBINATION;
		}

		/// <summary>
		/// Collects the characteristic of every natural element, then adds the virtual element's
		/// required characteristics, and builds a consecutive characteristic combination from that
		/// list. The point pairs this tuple with the address of a semantic line made from that
		/// combination.
		/// </summary>
		public virtual ITdPointAddress toPoint(IMatrixInformation matrixInformation)
		{
			ArrayList arrayList = new ArrayList();
			Iterator iterator = this.getNaturalElements().values().iterator();
			while (iterator.hasNext())
			{
				object element = iterator.next();
				ITdTupleElementNatural tdTupleElementNatural = (ITdTupleElementNatural)element;
				arrayList.add(tdTupleElementNatural.getCharacteristic());
			}
			if (this.getVirtualElement() != null)
			{
				Set requiredCharacteristics = this.getVirtualElement().getRequiredCharacteristics();
				arrayList.addAll((Collection)requiredCharacteristics);
			}
			TdCharacteristicCombinationConsecutive line = new TdCharacteristicCombinationConsecutive(arrayList);
			TableDesignSemanticLine tableDesignSemanticLine = new TableDesignSemanticLine(matrixInformation.getTableDesignManager(), line);
			return new TdPointAddress(this, (ITdLineAddress)tableDesignSemanticLine.getAddress());
		}
	}
}
