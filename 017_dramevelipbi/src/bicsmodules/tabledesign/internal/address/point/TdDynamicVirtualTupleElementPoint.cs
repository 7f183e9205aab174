/*
 * Holds a table-design point address for one virtual tuple element. The element stands for the
 * primary line, and its characteristic, resolved against matrix information, stands for the
 * secondary line. Parent operations are delegated to the element. serializeAddress writes the
 * point type onto the caller's open DOM node, then adds an ADDRESS child carrying the element's
 * line type and operation id. Equality and hashing depend only on the wrapped element, so two
 * points over equal elements are interchangeable as keys.
 */
using IKVM.Attributes;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using java;
using java.util;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point
{
	[Signature("Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/point/AbstractBaseTdPointAddress<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdVirtualTupleElement<*>;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/ITdCharacteristicNatural;>;")]
	public class TdDynamicVirtualTupleElementPoint : AbstractBaseTdPointAddress
	{
		/// <summary>
		/// The only state of the point, and every other member reads it. equals and hashCode accept
		/// null here, but the line, operation and serialization methods call into it, so those need
		/// it non-null.
		/// </summary>
		private readonly ITdVirtualTupleElement virtualElement;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			161,
			104,
			103
		})]
		[Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdVirtualTupleElement<*>;)V")]
		public TdDynamicVirtualTupleElementPoint(ITdVirtualTupleElement virtualElement)
		{
			this.virtualElement = virtualElement;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(34)]
		private TdPointAddressType getPointAddressType()
		{
			// Used only by serializeAddress as the super_type value, paired with the deserializer
			// constant of the same name.
			return TdPointAddressType.DYNAMIC_VIRTUAL_TUPLE_ELEMENT_POINT;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(58)]
		public override ITdLineAddress getSecondaryLine(IMatrixInformation matrixInformation)
		{
			// Unlike the primary line, this depends on matrixInformation, so the same point can
			// yield different characteristics for different matrices.
			return this.virtualElement.getCharacteristic(matrixInformation);
		}

		[Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/common/IMatrixInformation;)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdVirtualTupleElement<*>;")]
		public override ITdLineAddress getPrimaryLine(IMatrixInformation matrixInformation)
		{
			// matrixInformation is ignored, and the element itself serves as the line address.
			return this.virtualElement;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(25)]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine<*>;>;")]
		public override List getParentOperations()
		{
			return this.virtualElement.getParentOperations();
		}

		[LineNumberTable(30)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override TdAddressType getAddressType()
		{
			// The general address kind is TUPLE, while the finer point kind is carried by
			// getPointAddressType and deserializationMethod.
			return TdAddressType.TUPLE;
		}

		[LineNumberTable(39)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override TdAddressDeserializer deserializationMethod()
		{
			return TdAddressDeserializer.DYNAMIC_VIRTUAL_TUPLE_ELEMENT_POINT;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			186,
			123,
			107,
			127,
			1,
			127,
			1,
			102
		})]
		public override void serializeAddress(IDomWriter domWriter)
		{
			// Order matters. super_type goes on the node the caller has open before the ADDRESS
			// child is started, and the next two attributes land on ADDRESS. nodeCompleted then
			// closes ADDRESS, not the caller's node.
			domWriter.addNodeAttribute(TdAddressDeserializer.TdDomAttributes.super_type.ToString(), this.getPointAddressType().ToString());
			domWriter.addNode("ADDRESS");
			domWriter.addNodeAttribute(TdAddressDeserializer.TdDomAttributes.type.ToString(), this.virtualElement.getLineAddressType().ToString());
			// Only the element's line type and id are written, so nothing beyond these two values
			// is kept in the output.
			domWriter.addNodeAttribute(TdAddressDeserializer.TdDomAttributes.operation_id.ToString(), this.virtualElement.getId().ToString());
			domWriter.nodeCompleted();
		}

		[LineNumberTable(new byte[]
		{
			14,
			98,
			127,
			3
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			// Example: a null element gives 31*1+0 = 31, and an element hashing to 5 gives 36. The
			// arithmetic is ordinary C# int math, which wraps on overflow unless checked.
			int hash = 1;
			hash = 31 * hash + ((this.virtualElement != null) ? this.virtualElement.GetHashCode() : 0);
			return hash;
		}

		[LineNumberTable(new byte[]
		{
			21,
			103,
			130,
			102,
			130,
			113,
			130,
			103,
			107,
			107,
			130,
			118,
			130
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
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
			// Exact runtime classes must match, so an instance of a subclass never equals an
			// instance of this class, even with the same element.
			if (this.getClass() != java.lang.Object.instancehelper_getClass(obj))
			{
				return false;
			}
			TdDynamicVirtualTupleElementPoint tdDynamicVirtualTupleElementPoint = (TdDynamicVirtualTupleElementPoint)obj;
			// Two null elements count as equal; otherwise the element's Equals decides, which
			// matches hashCode's use of GetHashCode.
			if (this.virtualElement == null)
			{
				if (tdDynamicVirtualTupleElementPoint.virtualElement != null)
				{
					return false;
				}
			}
			else if (!this.virtualElement.Equals(tdDynamicVirtualTupleElementPoint.virtualElement))
			{
				return false;
			}
			return true;
		}

		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Synthetic | Modifiers.Bridge | Modifiers.Public)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[NameSig("getSecondaryLine", "(Ldramevel.ip.bi.bicsmodules.tabledesign.internal.matrix.common.IMatrixInformation;)Ldramevel.ip.bi.bicsmodules.tabledesign.internal.address.line.ITdLineAddress;")]
		public virtual ITdLineAddress __ne4c4bef504760f891d443f40(IMatrixInformation imi)
		{
			// Same result as getSecondaryLine, exposed under the ITdLineAddress-returning
			// signature.
			return this.getSecondaryLine(imi);
		}

		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Synthetic | Modifiers.Bridge | Modifiers.Public)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[NameSig("getPrimaryLine", "(Ldramevel.ip.bi.bicsmodules.tabledesign.internal.matrix.common.IMatrixInformation;)Ldramevel.ip.bi.bicsmodules.tabledesign.internal.address.line.ITdLineAddress;")]
		public virtual ITdLineAddress __nfd80df0ed196a511d11c56a4(IMatrixInformation imi)
		{
			// Same result as getPrimaryLine, exposed under the ITdLineAddress-returning signature.
			return this.getPrimaryLine(imi);
		}
	}
}
