/*
 * Abstract base for a natural tuple element used as a line address in table design. Subclasses
 * supply the element through getElement. The base hands that element to the matrix engine for line
 * location and presence, to the matrix information for its axis, and into add-line operations and
 * point addresses. Identity rests only on the characteristic given at construction: equals and
 * hashCode ignore the element, so two instances with equal characteristics but different elements
 * are equal.
 */
using java;
using java.lang;
using java.util;
using IKVM.Attributes;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.natural
{
	public abstract class TdTupleElementNaturalBase : Object, ITdLineLocatable
	{
		[System.NonSerialized]
		private int hashCodeCache;

		private ITdCharacteristicNatural naturalCharacteristic;

		public abstract ITdTupleElementNatural getElement();

		internal TdTupleElementNaturalBase(ITdCharacteristicNatural characteristic)
		{
			// -1 marks the hash as not yet computed.
			hashCodeCache = -1;
			// The characteristic is required, so after construction it is never null and the null
			// branches in hashCode and equals are not taken.
			if (characteristic == null)
			{
				throw new NullPointerException();
			}
			naturalCharacteristic = characteristic;
		}

		public virtual ITdCharacteristicNatural getCharacteristic()
		{
			return naturalCharacteristic;
		}

		public virtual TdLineRangeContainer getLineLocation(TdMxGridMatrixEngine engine)
		{
			return engine.getTupleElementLines(getElement());
		}

		public virtual TdLineRangeContainer getSecondaryLineLocation(TdMxGridMatrixEngine engine)
		{
			return null;
		}

		public virtual bool isPresent(TdMxGridMatrixEngine engine)
		{
			return engine.isPresent(getElement());
		}

		public virtual TdAxis getAxis(IMatrixInformation matrixInformation)
		{
			return matrixInformation.getAddressLocations().getAxis(getElement());
		}

		public virtual TdOperationAddLineTupleElement createAddLineOperation(TdPosition position)
		{
			return new TdOperationAddLineTupleElement(getElement(), position);
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine<*>;>;")]
		public virtual List getParentOperations()
		{
			// Returns an empty list with no parent operations; because it is backed by an array,
			// nothing can be added to it.
			return Arrays.asList(new ITdOperationAddLine[0]);
		}

		public virtual TdAddressType getAddressType()
		{
			return TdAddressType.TUPLE;
		}

		public virtual TdPointAddress toPointAddress()
		{
			// The characteristic here comes from the element itself, not from the one stored in
			// this base.
			return new TdPointAddress(getElement(), getElement().getCharacteristic());
		}

		public override int hashCode()
		{
			if (hashCodeCache == -1)
			{
				// The hash is 31 * 1 plus the characteristic's hash, so a characteristic hash of 5
				// gives 36. A computed value of -1 cannot be told apart from the marker, so it is
				// recomputed on each call.
				int hash = 1;
				hash = 31 * hash + ((naturalCharacteristic != null) ? naturalCharacteristic.GetHashCode() : 0);
				hashCodeCache = hash;
			}
			return hashCodeCache;
		}

		public override bool equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}
			if (obj == null)
			{
				return false;
			}
			if (!(obj is TdTupleElementNaturalBase))
			{
				return false;
			}
			TdTupleElementNaturalBase tdTupleElementNaturalBase = (TdTupleElementNaturalBase)obj;
			if (naturalCharacteristic == null)
			{
				if (tdTupleElementNaturalBase.naturalCharacteristic != null)
				{
					return false;
				}
			}
			else if (!naturalCharacteristic.Equals(tdTupleElementNaturalBase.naturalCharacteristic))
			{
				return false;
			}
			return true;
		}

		public virtual TdLineRangeContainer adjustLineLocation(TdLineRangeContainer lineContainer, TdMxGridMatrixEngine engine)
		{
			return lineContainer;
		}
	}
}
