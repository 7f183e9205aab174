/*
 * Represents a line address made of natural tuple elements keyed by their characteristic, plus at
 * most one virtual tuple element, and decides whether that combination covers a run of adjacent
 * characteristics on an axis. Every constructor first removes from the natural elements those
 * whose characteristic the virtual element already requires, so the base class never holds both
 * for one characteristic. Arrays of query-view members are split into these two parts by
 * convertToTdFormat and getVirtualElement. getAxis checks adjacency against the matrix
 * information. serializeAddress writes one child node per element, and deserializationMethod
 * returns the matching reader.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.natural;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;
using dramevel.ip.bi.@base.service.xml;
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line
{
	/// <summary>
	/// A tuple-combination that represents a sequence of natural tuple elements,
	/// possibly followed by one virtual tuple element.
	/// </summary>
	public class TdTupleCombinationConsecutive : global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.TdTupleCombination
	{
		/// <summary>
		/// Builds from a collection of natural elements. The collection is filtered in place
		/// against the virtual element's required characteristics before the base constructor
		/// receives it.
		/// </summary>
		[LineNumberTable(new byte[] {159, 175, 110})]
		[Signature("(Ljava/util/Collection<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/tuple/element/ITdTupleElementNatural;>;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdVirtualTupleElement;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TdTupleCombinationConsecutive(global::java.util.Collection naturalElements, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdVirtualTupleElement virtualElement) : base(filterNaturalElements(naturalElements, virtualElement), virtualElement)
		{
		}

		/// <summary>
		/// Removes in place every entry whose key is a characteristic the virtual element requires,
		/// and returns the same map. With a null virtual element the map is returned unchanged. For
		/// example, keys {A, B, C} with required {B} leave {A, C}. The caller's map is therefore
		/// modified.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			2, 102, 103, 120, 108,
			8, 232, 70
		})]
		[Signature("(Ljava/util/Map<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/ITdCharacteristicNatural;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/tuple/element/ITdTupleElementNatural;>;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdVirtualTupleElement;)Ljava/util/Map<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/ITdCharacteristicNatural;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/tuple/element/ITdTupleElementNatural;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static global::java.util.Map filterNaturalElements(global::java.util.Map naturalElements, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdVirtualTupleElement virtualElement)
		{
			if (virtualElement != null)
			{
				global::java.util.Set requiredCharacteristics = virtualElement.getRequiredCharacteristics();
				global::java.util.Iterator iterator = requiredCharacteristics.iterator();
				while (iterator.hasNext())
				{
					global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural iTdCharacteristicNatural = (global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural)iterator.next();
					if (naturalElements.containsKey(iTdCharacteristicNatural))
					{
						naturalElements.remove(iTdCharacteristicNatural);
					}
				}
			}
			return naturalElements;
		}

		/// <summary>
		/// Collection version of the map filter. For each required characteristic it scans the
		/// collection and removes the first element whose characteristic equals it, then returns
		/// the same, now mutated, collection. Only one element is removed per characteristic, so if
		/// two elements share a characteristic the second one stays.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159, 179, 102, 103, 120,
			121, 114, 105, 229, 61,
			40, 232, 73
		})]
		[Signature("(Ljava/util/Collection<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/tuple/element/ITdTupleElementNatural;>;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdVirtualTupleElement;)Ljava/util/Collection<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/tuple/element/ITdTupleElementNatural;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static global::java.util.Collection filterNaturalElements(global::java.util.Collection naturalElements, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdVirtualTupleElement virtualElement)
		{
			if (virtualElement != null)
			{
				global::java.util.Set requiredCharacteristics = virtualElement.getRequiredCharacteristics();
				global::java.util.Iterator iterator = requiredCharacteristics.iterator();
				while (iterator.hasNext())
				{
					global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural iTdCharacteristicNatural = (global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural)iterator.next();
					global::java.util.Iterator iterator2 = naturalElements.iterator();
					while (iterator2.hasNext())
					{
						global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural iTdTupleElementNatural = (global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural)iterator2.next();
						if (iTdTupleElementNatural.getCharacteristic().Equals(iTdCharacteristicNatural))
						{
							naturalElements.remove(iTdTupleElementNatural);
							// The inner scan must stop right after the direct remove on the
							// collection. Calling next on the same iterator afterwards would risk
							// a ConcurrentModificationException on Java collections.
							break;
						}
					}
				}
			}
			return naturalElements;
		}

		/// <summary>
		/// Builds a map from characteristic to natural tuple element, skipping virtual members,
		/// then applies the map filter with the array's virtual element. If two members share a
		/// characteristic, the later one overwrites the earlier. An empty array yields an empty
		/// map.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			18, 134, 113, 108, 105,
			240, 61, 232, 70
		})]
		[Signature("([Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristicMember;)Ljava/util/Map<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/ITdCharacteristicNatural;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/tuple/element/ITdTupleElementNatural;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static global::java.util.Map convertToTdFormat(IQvCharacteristicMember[] characteristicMemberList)
		{
			global::java.util.HashMap hashMap = new global::java.util.HashMap();
			IQvCharacteristicMember[] array = characteristicMemberList;
			for (int i = 0; i < array.Length; i++)
			{
				IQvCharacteristicMember queryViewCharacteristicMember = array[i];
				if (!(queryViewCharacteristicMember is IQvCharacteristicMemberVirtual))
				{
					global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural instance = global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.natural.AbstractTdTupleElementNatural.getInstance(queryViewCharacteristicMember);
					hashMap.put(instance.getCharacteristic(), instance);
				}
			}
			return filterNaturalElements((global::java.util.Map)hashMap, getVirtualElement(characteristicMemberList));
		}

		/// <summary>
		/// Returns the operation of the first virtual member in the array, viewed as a virtual
		/// tuple element. It returns null when the array holds no virtual member, and any later
		/// virtual members are ignored.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			30, 98, 113, 108, 110,
			104, 229, 60, 232, 71
		})]
		[Signature("([Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristicMember;)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdVirtualTupleElement<*>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdVirtualTupleElement getVirtualElement(IQvCharacteristicMember[] characteristicMemberList)
		{
			global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdVirtualTupleElement iTdVirtualTupleElement = null;
			IQvCharacteristicMember[] array = characteristicMemberList;
			for (int i = 0; i < array.Length; i++)
			{
				IQvCharacteristicMember iQvCharacteristicMember = array[i];
				if (iQvCharacteristicMember is IQvCharacteristicMemberVirtual)
				{
					global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationAddLineTuple operation = ((ITableDesignQvCharacteristicMemberVirtual)iQvCharacteristicMember).getOperation();
					// This cast throws InvalidCastException if the operation does not implement
					// the virtual tuple element interface.
					iTdVirtualTupleElement = (global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdVirtualTupleElement)operation;
					break;
				}
			}
			return iTdVirtualTupleElement;
		}

		/// <summary>
		/// Identifies this address kind, and serializeAddress writes this value as the type
		/// attribute.
		/// </summary>
		[LineNumberTable(136)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override TdLineAddressType getLineAddressType()
		{
			return TdLineAddressType.TUPLE_COMBINATION;
		}

		/// <summary>
		/// Builds from a characteristic-to-element map. The map is filtered in place against the
		/// virtual element, as the collection constructor does.
		/// </summary>
		[LineNumberTable(new byte[] {159, 171, 110})]
		[Signature("(Ljava/util/Map<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/ITdCharacteristicNatural;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/tuple/element/ITdTupleElementNatural;>;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdVirtualTupleElement;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TdTupleCombinationConsecutive(global::java.util.Map naturalElements, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdVirtualTupleElement virtualElement) : base(filterNaturalElements(naturalElements, virtualElement), virtualElement)
		{
		}

		/// <summary>
		/// Builds directly from query-view members. The array is scanned twice: once to build and
		/// filter the natural map, and once to find the virtual element passed to the base.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			14, 114
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TdTupleCombinationConsecutive(IQvCharacteristicMember[] characteristicMemberList) : base(convertToTdFormat(characteristicMemberList), getVirtualElement(characteristicMemberList))
		{
		}

		/// <summary>
		/// Returns the base class axis only when all characteristics of this combination sit next
		/// to each other in the characteristic list of the opposite axis, otherwise null. The
		/// positions of the virtual element's required characteristics and of every natural key go
		/// into a sorted, duplicate-free set, which is then checked for gaps.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			43, 168, 102, 103, 108,
			109, 103, 102, 103, 105,
			111, 130, 104, 124, 103,
			106, 239, 61, 233, 71,
			123, 106, 15, 201, 109,
			130, 115, 124, 126, 105,
			101, 226, 60, 233, 72
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override TdAxis getAxis(IMatrixInformation matrixInformation)
		{
			global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis = base.getAxis(matrixInformation);
			if (axis != null)
			{
				global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdVirtualTupleElement tdVirtualTupleElement = getVirtualElement();
				global::java.util.Set set = base.getNaturalElements().keySet();
				global::java.util.List characteristicsOnQueryView = matrixInformation.getCharacteristicsOnQueryView(axis.opposite());
				global::java.util.TreeSet treeSet = new global::java.util.TreeSet();
				if (tdVirtualTupleElement != null)
				{
					tdVirtualTupleElement = getVirtualElement();
					global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis2 = tdVirtualTupleElement.getAxis(matrixInformation);
					// A virtual element placed on another axis, or on none, cannot form one
					// combination with the natural elements, so no axis is reported.
					if (axis2 == null || axis2 != axis)
					{
						return null;
					}
					global::java.util.Set requiredCharacteristics = tdVirtualTupleElement.getRequiredCharacteristics();
					global::java.util.Iterator iterator = requiredCharacteristics.iterator();
					while (iterator.hasNext())
					{
						global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural iTdCharacteristicNatural = (global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural)iterator.next();
						// Null entries in the required set are skipped, but natural keys get no
						// such check.
						if (iTdCharacteristicNatural == null)
						{
							continue;
						}
						// indexOf returns -1 when the characteristic is not in the list, and that
						// -1 is added to the set like any other position.
						int position = characteristicsOnQueryView.indexOf(iTdCharacteristicNatural);
						treeSet.add(global::java.lang.Integer.valueOf(position));
					}
				}
				global::java.util.Iterator iterator2 = set.iterator();
				while (iterator2.hasNext())
				{
					global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural iTdCharacteristicNatural2 = (global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural)iterator2.next();
					int position = characteristicsOnQueryView.indexOf(iTdCharacteristicNatural2);
					treeSet.add(global::java.lang.Integer.valueOf(position));
				}
				// An empty set means there is no natural key and no required characteristic to
				// place, so null is returned.
				if (treeSet.size() < 1)
				{
					return null;
				}

				// Walks the positions in ascending order from the smallest, and each must equal
				// the previous one or be one more. For example, {2, 3, 4} keeps the axis. {1, 3}
				// fails at 3 because 1 + 1 is 2, so null is returned.
				int value = ((global::java.lang.Integer)treeSet.first()).intValue();
				global::java.util.Iterator iterator3 = treeSet.iterator();
				while (iterator3.hasNext())
				{
					global::java.lang.Integer integer = (global::java.lang.Integer)iterator3.next();
					if (value != integer.intValue() && value + 1 != integer.intValue())
					{
						return null;
					}
					value = integer.intValue();
				}
			}
			return axis;
		}

		/// <summary>
		/// Writes the type attribute, then one ADDRESS child per natural element in key-set
		/// iteration order, then one more for the virtual element if present. Each child is opened,
		/// filled by that element's own serializeAddress and closed before the next, so the
		/// children sit side by side rather than nested.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			91, 123, 127, 3, 107,
			119, 230, 61, 232, 69,
			107, 107, 108, 134
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void serializeAddress(IDomWriter domWriter)
		{
			domWriter.addNodeAttribute(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomAttributes.type.ToString(), getLineAddressType().ToString());
			global::java.util.Iterator iterator = base.getNaturalElements().keySet().iterator();
			while (iterator.hasNext())
			{
				global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural characteristic = (global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural)iterator.next();
				domWriter.addNode("ADDRESS");
				((global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural)base.getNaturalElements().get(characteristic)).serializeAddress(domWriter);
				domWriter.nodeCompleted();
			}
			if (getVirtualElement() != null)
			{
				domWriter.addNode("ADDRESS");
				getVirtualElement().serializeAddress(domWriter);
				domWriter.nodeCompleted();
			}
		}

		/// <summary>
		/// Matches the TUPLE_COMBINATION type that serializeAddress writes, so a stored address is
		/// read back by the corresponding deserializer.
		/// </summary>
		[LineNumberTable(156)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer deserializationMethod()
		{
			return global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TUPLE_COMBINATION;
		}
	}
}
