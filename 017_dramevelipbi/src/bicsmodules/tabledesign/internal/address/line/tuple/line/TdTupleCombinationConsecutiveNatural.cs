/*
 * Defines a tuple combination address built from natural tuple elements, which is placed on an
 * axis only when its characteristics sit next to each other there. getAxis takes the axis from the
 * base class and finds each natural element's characteristic in the list of characteristics on the
 * opposite axis. If the sorted positions have a gap, the combination gets no axis.
 * serializeAddress writes the line address type and then one ADDRESS node per natural element, and
 * deserializationMethod names the deserializer used to read it back. createAddLineOperation pairs
 * this address with a position in an add-line operation, and the interface-typed methods forward
 * to it and to getContext.
 */
using IKVM.Attributes;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bicsmodules.tabledesign.api.manager;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line
{
	[Implements(new string[] { "dramevel.ip.bi.bicsmodules.tabledesign.internal.address.line.tuple.line.ITdTupleCombinationNatural" })]
	public class TdTupleCombinationConsecutiveNatural : TdTupleCombinationConsecutive, ITdTupleCombinationNatural, ITdTupleCombination, ITdTupleLine, ITdTuple, ITdLineAddress, ITdAddress, ITdAxisSupport, ITdLineLocatable, ITdLinePoint, ITdVirtualisableTuple, ITdElementNatural
	{
		[Signature("(Ljava/util/Collection<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/tuple/element/ITdTupleElementNatural;>;)V")]
		[LineNumberTable(new byte[]
		{
			159,
			167,
			104
		})]
		public TdTupleCombinationConsecutiveNatural(Collection elements) : base(elements, null)
		{
		}

		[LineNumberTable(58)]
		public override TdLineAddressType getLineAddressType()
		{
			// Marks this as the natural variant, and serializeAddress writes this value as the
			// type attribute.
			return TdLineAddressType.TUPLE_COMBINATION_NATURAL;
		}

		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdPosition;)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdVirtualTupleElement<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/tuple/line/ITdTupleCombinationNatural;>;")]
		[LineNumberTable(73)]
		public virtual ITdVirtualTupleElement createAddLineOperation(TdPosition position)
		{
			return new TdOperationAddLineTupleCombination(this, position);
		}

		[LineNumberTable(new byte[]
		{
			159,
			171,
			103
		})]
		public TdTupleCombinationConsecutiveNatural(IQvCharacteristicMember[] characteristicMemberList) : base(characteristicMemberList)
		{
		}

		[LineNumberTable(new byte[]
		{
			159,
			176,
			136,
			102,
			108,
			109,
			102,
			123,
			106,
			14,
			201,
			114,
			123,
			126,
			105,
			101,
			226,
			60,
			233,
			72
		})]
		public override TdAxis getAxis(IMatrixInformation matrixInformation)
		{
			// A null axis from the base class is returned unchanged without the adjacency check.
			TdAxis tdAxis = base.getAxis(matrixInformation);

			if (tdAxis != null)
			{
				Set set = base.getNaturalElements().keySet();
				List charscOnOppAxis = matrixInformation.getCharacteristicsOnQueryView(tdAxis.opposite());
				TreeSet sortedTupleIndices = new TreeSet();

				Iterator setildt = set.iterator();
				while (setildt.hasNext())
				{
					ITdCharacteristicNatural tctn = (ITdCharacteristicNatural)setildt.next();
					// indexOf yields -1 for a characteristic not on the opposite axis, and that -1
					// is checked like any other position.
					int index = charscOnOppAxis.indexOf(tctn);
					// The TreeSet sorts the positions in ascending order and drops duplicates, so
					// the loop below sees strictly increasing values.
					sortedTupleIndices.add(Integer.valueOf(index));
				}

				// With no natural elements the set is empty and first() throws
				// NoSuchElementException.
				int indexPast = ((Integer)sortedTupleIndices.first()).intValue();
				Iterator itildt = sortedTupleIndices.iterator();
				while (itildt.hasNext())
				{
					Integer indexCurrent = (Integer)itildt.next();
					// The equality test passes only for the first value, which equals itself;
					// after that each position must be exactly one more than the previous.
					// Example: positions {2,3,4} pass and the axis is returned, while {1,3}
					// returns null at 3 because 1+1 is not 3.
					if (indexPast == indexCurrent.intValue() || indexPast + 1 == indexCurrent.intValue())
					{
						indexPast = indexCurrent.intValue();
					}
					else
					{
						return null;
					}
				}
			}

			return tdAxis;
		}

		[LineNumberTable(new byte[]
		{
			13,
			123,
			127,
			3,
			107,
			119,
			230,
			61,
			232,
			69
		})]
		public override void serializeAddress(IDomWriter domWriter)
		{
			// The type goes on the current node as an attribute before any child nodes are added.
			domWriter.addNodeAttribute(TdAddressDeserializer.TdDomAttributes.type.ToString(), this.getLineAddressType().ToString());
			Iterator setildt = getNaturalElements().keySet().iterator();
			while (setildt.hasNext())
			{
				ITdCharacteristicNatural itctn = (ITdCharacteristicNatural)setildt.next();
				// Each element's address is nested in its own ADDRESS node, which nodeCompleted
				// closes before the next element; the order follows the key set's iteration order.
				domWriter.addNode("ADDRESS");
				((ITdTupleElementNatural)getNaturalElements().get(itctn)).serializeAddress(domWriter);
				domWriter.nodeCompleted();
			}
		}

		[LineNumberTable(78)]
		public override TdAddressDeserializer deserializationMethod()
		{
			// Returns the TUPLE_COMBINATION deserializer, which reads the address written by
			// serializeAddress.
			return TdAddressDeserializer.TUPLE_COMBINATION;
		}

		[LineNumberTable(1)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[NameSig("createAddLineOperation", "(Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdPosition;)Ldramevel.ip.bi.bicsmodules.tabledesign.internal.operation.ITdOperationAddLine;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ITdOperationAddLine __n1ebfc47f254c07a873afd5ab(TdPosition tp)
		{
			return this.createAddLineOperation(tp);
		}

		[HideFromJava]
		ITableDesignContext ITdLineAddress.getContext(TableDesignManager manager)
		{
			return this.getContext(manager);
		}

		[HideFromJava]
		ITableDesignContext ITdAddress.getContext(TableDesignManager manager)
		{
			return this.getContext(manager);
		}

		[HideFromJava]
		ITdOperationAddLine ITdElementNatural.createAddLineOperation(TdPosition position)
		{
			// Goes through the ITdOperationAddLine-typed forwarder, which calls
			// createAddLineOperation on this instance.
			return this.__n1ebfc47f254c07a873afd5ab(position);
		}
	}
}
