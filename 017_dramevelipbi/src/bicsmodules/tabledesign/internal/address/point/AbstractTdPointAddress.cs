/*
 * Stores a point's two lines as fields given once at construction, and answers both line getters
 * from those fields whatever matrix information is passed. Address type, parent operations, XML
 * serialization, text form, hash and equality all come from these two fields. Concrete subclasses
 * only name their point kind and deserializer.
 */
#pragma warning disable 109

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point
{
	[global::IKVM.Attributes.Signature("<T1::Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/ITdLineAddress" +
		";T2::Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/ITdLineA" +
		"ddress;>Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/point/Abst" +
		"ractBaseTdPointAddress<TT1;TT2;>;")]
	public abstract class AbstractTdPointAddress : global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.AbstractBaseTdPointAddress
	{
		/// <summary>
		/// Set only by the constructor. equals and hashCode compare these fields, so changing them
		/// after the object is placed in a hashed collection would make it unfindable.
		/// </summary>
		[global::IKVM.Attributes.Signature("TT1;")]
		internal global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress primaryLine;

		[global::IKVM.Attributes.Signature("TT2;")]
		internal global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress secondaryLine;

		/// <summary>
		/// Names the concrete point kind. serializeAddress writes it as the super_type attribute.
		/// </summary>
		public abstract global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.TdPointAddressType getPointAddressType();

		[global::IKVM.Attributes.LineNumberTable(66)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAddressType getAddressType()
		{
			// Taken from the primary line alone. Two points whose primary lines have the same line
			// address type report the same address type, whatever their secondary lines are.
			return primaryLine.getLineAddressType().getAddressType();
		}

		[global::IKVM.Attributes.LineNumberTable(new byte[] { 
			159, 163, 104, 103, 103
		})]
		[global::IKVM.Attributes.Signature("(TT1;TT2;)V")]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal AbstractTdPointAddress(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress primaryLine, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress secondaryLine) : base()
		{
			this.primaryLine = primaryLine;
			this.secondaryLine = secondaryLine;
		}

		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/common/IMatrixInformation;" +
			")TT1;")]
		public override global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress getPrimaryLine(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation engine)
		{
			// The matrix information is ignored because the line was fixed at construction.
			return primaryLine;
		}

		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/common/IMatrixInformation;" +
			")TT2;")]
		public override global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress getSecondaryLine(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation engine)
		{
			return secondaryLine;
		}

		[global::IKVM.Attributes.LineNumberTable(new byte[] { 
			159, 180, 102, 112, 146, 112, 146
		})]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITd" +
			"OperationAddLine<*>;>;")]
		public override global::java.util.List getParentOperations()
		{
			// Builds a new list each call: the primary line's operations first, then the secondary
			// line's. A line that returns null adds nothing, so the result is never null; it is
			// empty if both lines return null.
			global::java.util.ArrayList parentOperations = new global::java.util.ArrayList();
			if(primaryLine.getParentOperations() != null)
			{
				parentOperations.addAll(primaryLine.getParentOperations());
			};
			if(secondaryLine.getParentOperations() != null)
			{
				parentOperations.addAll(secondaryLine.getParentOperations());
			};
			return parentOperations;
		}

		[global::IKVM.Attributes.LineNumberTable(new byte[] { 
			0, 155, 123, 107, 117, 108, 102, 107, 
			117, 108, 134
		})]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void serializeAddress(dramevel.ip.bi.@base.service.xml.IDomWriter domWriter)
		{
			// The two type attributes go on the node currently open in the writer, before any
			// child is added. The point's own kind goes under super_type and the primary line's
			// address type goes under type.
			domWriter.addNodeAttribute(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomAttributes.super_type.ToString(), this.getPointAddressType().ToString());
			domWriter.addNodeAttribute(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomAttributes.type.ToString(), this.getAddressType().ToString());
			// Each line is written as its own ADDRESS child node tagged LINE_ADDRESS, primary
			// first, then secondary. Each nodeCompleted closes the child just opened, so the
			// second child is not nested inside the first.
			domWriter.addNode("ADDRESS");
			domWriter.addNodeAttribute(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomAttributes.super_type.ToString(), "LINE_ADDRESS");
			primaryLine.serializeAddress(domWriter);
			domWriter.nodeCompleted();
			domWriter.addNode("ADDRESS");
			domWriter.addNodeAttribute(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomAttributes.super_type.ToString(), "LINE_ADDRESS");
			secondaryLine.serializeAddress(domWriter);
			domWriter.nodeCompleted();
		}

		[global::IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;")]
		[global::IKVM.Attributes.LineNumberTable(71)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			// Produces text such as "[a, b]", where a and b are the two lines' own text forms,
			// primary first.
			return new global::java.lang.StringBuilder("[").append(primaryLine.ToString()).append(", ").append(secondaryLine.ToString()).append("]").ToString();
		}

		[global::IKVM.Attributes.LineNumberTable(new byte[] { 
			27, 98, 127, 3, 127, 3
		})]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			// Combines the two line hashes with the factor 31, counting a null line as 0. Example:
			// line hashes 3 and 5 give 31*(31*1+3)+5 = 1059. It uses the same two fields as
			// equals, so equal points get equal hashes.
			int result = 1;
			result = (31 * result) + (primaryLine != null ? ((global::java.lang.Object)primaryLine).GetHashCode() : 0);
			result = (31 * result) + (secondaryLine != null ? ((global::java.lang.Object)secondaryLine).GetHashCode() : 0);
			return result;
		}

		[global::IKVM.Attributes.LineNumberTable(new byte[] { 
			35, 103, 130, 102, 130, 107, 130, 103, 
			107, 107, 130, 118, 130, 107, 107, 130, 
			118, 130
		})]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool equals(object obj)
		{
			if(this == obj)
			{
				return true;
			};
			if(obj == null)
			{
				return false;
			};
			// Only a point of the same class is equal, so a static point and another point kind
			// with equal lines differ.
			if(this.getClass() != global::java.lang.Object.instancehelper_getClass(obj))
			{
				return false;
			};
			dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.AbstractTdPointAddress other = (dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.AbstractTdPointAddress)obj;
			// Compares each line in a null-aware way. Both null counts as equal; one null and one
			// not counts as different; otherwise the line's own Equals decides.
			if(primaryLine == null)
			{
				if(other.primaryLine != null)
				{
					return false;
				}
			}
			else if(!primaryLine.Equals(other.primaryLine))
			{
				return false;
			};
			if(secondaryLine == null)
			{
				if(other.secondaryLine != null)
				{
					return false;
				}
			}
			else if(!secondaryLine.Equals(other.secondaryLine))
			{
				return false;
			};
			return true;
		}
	}
}
