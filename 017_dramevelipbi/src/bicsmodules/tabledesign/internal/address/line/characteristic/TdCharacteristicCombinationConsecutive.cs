/*
 * Addresses a group of characteristics that must sit next to each other on one axis of a table
 * design matrix, and reports where that group lies. getAxis is the core test: it takes the axis of
 * one member, walks the characteristics the matrix reports on that axis, and accepts only if all
 * members appear there as one unbroken run. isPresent and getLineLocation build on that test.
 * getLineLocation also widens the members' own line ranges by the lines added before and after
 * them. serializeAddress writes the members under the CHARACTERISTIC_COMBINATION type.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bicsmodules.tabledesign.api.manager;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.header;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer;
using dramevel.ip.bi.@base.service.xml;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic
{
	[Implements(new string[]{"dramevel.ip.bi.bicsmodules.tabledesign.internal.address.line.ITdLineAddress", "dramevel.ip.bi.bicsmodules.tabledesign.internal.address.line.ITdLinePoint"})]
	public class TdCharacteristicCombinationConsecutive : java.lang.Object, ITdLineAddress, ITdAddress, ITdAxisSupport, ITdLineLocatable, ITdLinePoint
	{
		// Never empty after construction, because both constructors reject an empty input; as a
		// HashSet, its iteration order is not the axis order.
		[Signature("Ljava/util/Set<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/ITdCharacteristicNatural;>;")]
		protected internal Set characteristicSet;
		
		[LineNumberTable(new byte[]{15, 124, 102, 130, 104, 108, 98, 123, 114, 100, 98, 101, 102, 229, 58, 233, 74, 102, 130})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual TdAxis getAxis(IMatrixInformation matrixInformation)
		{
			// Any member can serve as the reference, since a valid combination has all members on
			// the same axis; if that member is on no axis, the combination is absent.
			TdAxis result = ((ITdCharacteristicNatural)this.characteristicSet.iterator().next()).getAxis(matrixInformation);
			if (result == null)
			{
				return null;
			}
			List queryViewCharacteristics = matrixInformation.getCharacteristicsOnQueryView(result);
			// remaining counts members not yet seen, and found becomes 1 at the first match so
			// that the first non-member after a match ends the walk. Example: members {A, B} with
			// axis order [X, A, B, Y] give remaining 2, 1, 0 and a break at Y, so the axis is
			// returned; with order [A, X, B] the walk breaks at X with remaining 1, so the result
			// is null.
			int remaining = this.characteristicSet.size();
			int found = 0;
			Iterator iterator = queryViewCharacteristics.iterator();
			while (iterator.hasNext())
			{
				ITdCharacteristicNatural itdCharacteristicNatural = (ITdCharacteristicNatural)iterator.next();
				if (this.characteristicSet.contains(itdCharacteristicNatural))
				{
					remaining--;
					found = 1;
					continue;
				}
				if (found != 0)
				{
					break;
				}
			}
			// A member on another axis never appears in this list, so remaining stays above zero
			// and the combination counts as absent.
			if (remaining == 0)
			{
				return result;
			}
			return null;
		}
		
		[LineNumberTable(143)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual TdLineAddressType getLineAddressType()
		{
			return TdLineAddressType.CHARACTERISTIC_COMBINATION;
		}
		
		// Copies the given characteristics into a new set, so later changes to the caller's
		// collection do not reach this address; an empty collection throws IllegalStateException.
		[Signature("(Ljava/util/Collection<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/ITdCharacteristicNatural;>;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{159, 174, 8, 171, 107, 139, 107, 109})]
		public TdCharacteristicCombinationConsecutive(Collection characteristics)
		{
			this.characteristicSet = new HashSet();
			if (characteristics.isEmpty())
			{
				throw Throwable.__unmap((System.Exception)new IllegalStateException());
			}
			this.characteristicSet = new HashSet();
			this.characteristicSet.addAll(characteristics);
		}
		
		// Unlike the collection constructor, this one keeps the caller's HashSet itself, so later
		// changes to that set change this address; an empty set throws IllegalStateException.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/HashSet<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/ITdCharacteristicNatural;>;)V")]
		[LineNumberTable(new byte[]{159, 182, 232, 54, 235, 75, 107, 139, 103})]
		public TdCharacteristicCombinationConsecutive(HashSet characteristicSet)
		{
			this.characteristicSet = new HashSet();
			if (characteristicSet.isEmpty())
			{
				throw Throwable.__unmap((System.Exception)new IllegalStateException());
			}
			this.characteristicSet = characteristicSet;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(49)]
		public virtual bool isPresent(TdMxGridMatrixEngine engine)
		{
			// True exactly when the members form one unbroken run on a single axis.
			return this.getAxis(engine.getMatrixInformation()) != null;
		}
		
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine<*>;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(55)]
		public virtual List getParentOperations()
		{
			// This address has no parent operations; the returned list is always empty.
			return Arrays.asList(new ITdOperationAddLine[0]);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(60)]
		public virtual TdAddressType getAddressType()
		{
			return TdAddressType.CHARACTERISTIC;
		}
		
		[LineNumberTable(new byte[]{40, 98, 98, 109, 102, 130, 126, 111, 124, 106, 105, 111, 227, 60, 233, 71, 106, 105, 105, 111, 131, 111, 131, 111, 124, 106, 105, 111, 227, 60, 233, 45, 235, 91})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual TdLineRangeContainer getLineLocation(TdMxGridMatrixEngine engine)
		{
			// -1 means no line has been seen yet, so the first candidate always wins the min or
			// max comparison.
			int minLine = -1;
			int maxLine = -1;
			TdAxis axis = this.getAxis(engine.getMatrixInformation());
			if (axis == null)
			{
				return null;
			}
			Iterator iterator = this.characteristicSet.iterator();
			while (iterator.hasNext())
			{
				ITdCharacteristicNatural itdCharacteristicNatural = (ITdCharacteristicNatural)iterator.next();
				// Lines added BEFORE a member can only pull the start earlier, and lines added
				// AFTER it can only push the end later; the member's own range can move both ends.
				List associatedOperations = engine.getAssociatedOperations(itdCharacteristicNatural, TdPosition.BEFORE);
				Iterator iterator2 = associatedOperations.iterator();
				while (iterator2.hasNext())
				{
					ITdOperationAddLine itdOperationAddLine = (ITdOperationAddLine)iterator2.next();
					TdLineRangeContainer lineLocation = itdOperationAddLine.getLineLocation(engine);
					int firstLine = lineLocation.getFirstLine();
					if (minLine == -1 || firstLine < minLine)
					{
						minLine = firstLine;
					}
				}
				TdLineRangeContainer lineLocation2 = itdCharacteristicNatural.getLineLocation(engine);
				int firstLine2 = lineLocation2.getFirstLine();
				int lastLine = lineLocation2.getLastLine();
				if (minLine == -1 || firstLine2 < minLine)
				{
					minLine = firstLine2;
				}
				if (maxLine == -1 || lastLine > maxLine)
				{
					maxLine = lastLine;
				}
				List associatedOperations2 = engine.getAssociatedOperations(itdCharacteristicNatural, TdPosition.AFTER);
				Iterator iterator3 = associatedOperations2.iterator();
				while (iterator3.hasNext())
				{
					ITdOperationAddLine itdOperationAddLine2 = (ITdOperationAddLine)iterator3.next();
					TdLineRangeContainer lineLocation3 = itdOperationAddLine2.getLineLocation(engine);
					int lastLine2 = lineLocation3.getLastLine();
					if (maxLine == -1 || lastLine2 > maxLine)
					{
						maxLine = lastLine2;
					}
				}
			}
			return new TdLineRangeContainer(minLine, maxLine, axis);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{78, 123, 125, 107, 103, 230, 61, 232, 69})]
		public virtual void serializeAddress(IDomWriter domWriter)
		{
			// Writes the address type as an attribute, then one ADDRESS child node per member,
			// each closed by nodeCompleted before the next one opens; member order follows the
			// set, not the axis.
			domWriter.addNodeAttribute(TdAddressDeserializer.TdDomAttributes.type.ToString(), this.getLineAddressType().ToString());
			Iterator iterator = this.characteristicSet.iterator();
			while (iterator.hasNext())
			{
				ITdCharacteristicNatural itdCharacteristicNatural = (ITdCharacteristicNatural)iterator.next();
				domWriter.addNode("ADDRESS");
				itdCharacteristicNatural.serializeAddress(domWriter);
				domWriter.nodeCompleted();
			}
		}
		
		[LineNumberTable(138)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual TdAddressDeserializer deserializationMethod()
		{
			// Returns the CHARACTERISTIC_COMBINATION deserializer, the same name that
			// getLineAddressType reports and serializeAddress writes as the type attribute.
			return TdAddressDeserializer.CHARACTERISTIC_COMBINATION;
		}
		
		public virtual ITableDesignContext getContext(TableDesignManager tableDesignManager)
		{
			// This address carries no table design context.
			return null;
		}
		
		[LineNumberTable(153)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ITdPointAddress toPoint(IMatrixInformation matrixInformation)
		{
			// The point pairs this address with a header line on the axis from getAxis, which is
			// null when the members are not one consecutive run on one axis.
			return new TdPointAddress(this, new TdHeaderLine(this.getAxis(matrixInformation)));
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[NameSig("toString", "()Ljava.lang.String;")]
		[LineNumberTable(new byte[]{108, 98, 102, 108, 125, 100, 109, 113, 236, 60, 232, 71, 108})]
		public override string ToString()
		{
			int count = 0;
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.append("[");
			Iterator iterator = this.characteristicSet.iterator();
			while (iterator.hasNext())
			{
				ITdCharacteristicNatural itdCharacteristicNatural = (ITdCharacteristicNatural)iterator.next();
				count = checked(count + 1);
				stringBuilder.append(((java.lang.Object)itdCharacteristicNatural).ToString());
				// Adds a separator only while members remain, so members A and B print as "[A, B]"
				// with no trailing comma; the order follows set iteration.
				if (this.characteristicSet.size() > count)
				{
					stringBuilder.append(", ");
				}
			}
			stringBuilder.append("]");
			return stringBuilder.ToString();
		}
	}
}
