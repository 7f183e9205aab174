/*
 * Represents one tuple on a result-set axis as an ordered list of elements, each exposing a
 * characteristic member. The constructor scans the list once and remembers the first member that
 * is a MokuDimensionResultMember, and isResult and containsResult both report whether one was
 * found. Equality and hash code depend only on the element list, so tuples with equal lists are
 * equal whatever their result member. MokuPlannedValue relies on this equality to find the same
 * tuple again on an axis of a new result set.
 */
using System;

namespace dramevel.ip.bi.bics.poly.provider.rs
{
	[IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxisTuple", "dramevel.ip.bi.bics.poly.api.resultSet.IPolyTuple" })]
	public class MokuRsAxisTuple : java.lang.Object, dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxisTuple, dramevel.ip.bi.bics.poly.api.resultSet.IPolyTuple
	{
		// Stored as passed by the constructor, so later changes to the caller's list show through
		// here and change equals and hashCode.
		[IKVM.Attributes.Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/rs/MokuRsAxisTupleElement;>;"), IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private java.util.List elements;
		// First result member found among the elements, or null when there is none; it is fixed
		// after construction.
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private dramevel.ip.bi.bics.poly.provider.obj.member.dimension.MokuDimensionResultMember resultMember;
		// Compares only the element lists, using the list's own equals, which compares elements
		// pairwise in order.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(new byte[] { 19, 103, 130, 102, 130, 107, 130, 103, 107, 107, 130, 118, 130 })]
		public override bool equals(object obj)
		{
			if ((object)this == obj)
			{
				return true;
			}
			if (obj == null)
			{
				return false;
			}
			// A subclass instance also passes this test, so it can be equal to a base instance
			// with the same list.
			if (!(obj is MokuRsAxisTuple))
			{
				return false;
			}
			MokuRsAxisTuple mokuRsAxisTuple = (MokuRsAxisTuple)obj;
			// Two tuples with null lists are equal, while a null list never equals a non-null one.
			if (this.elements == null)
			{
				if (mokuRsAxisTuple.elements != null)
				{
					return false;
				}
			}
			else if (!((java.lang.Object)this.elements).Equals(mokuRsAxisTuple.elements))
			{
				return false;
			}
			return true;
		}

		public virtual dramevel.ip.bi.bics.poly.provider.obj.member.dimension.MokuDimensionResultMember getResultMember()
		{
			return this.resultMember;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/rs/MokuRsAxisTupleElement;>;)V"), IKVM.Attributes.LineNumberTable(new byte[] { 159, 160, 104, 103, 120, 103, 107, 108, 225, 60, 232, 71, 103 })]
		public MokuRsAxisTuple(java.util.List elements) : base()
		{
			this.elements = elements;
			java.util.Iterator iterator = elements.iterator();
			while (iterator.hasNext())
			{
				MokuRsAxisTupleElement element = (MokuRsAxisTupleElement)iterator.next();
				dramevel.ip.bi.bics.poly.provider.obj.member.IMokuDrillableMember member = element.getCharacteristicMember();
				if (member is dramevel.ip.bi.bics.poly.provider.obj.member.dimension.MokuDimensionResultMember)
				{
					this.resultMember = (dramevel.ip.bi.bics.poly.provider.obj.member.dimension.MokuDimensionResultMember)member;
					// Returning at the first match keeps the earliest result member and skips the
					// rest of the list.
					return;
				}
			}
			// Reached for an empty list or when no element carries a result member.
			this.resultMember = null;
		}

		[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/rs/MokuRsAxisTupleElement;>;")]
		public virtual java.util.List getElements()
		{
			return this.elements;
		}

		// True exactly when the constructor found a result member.
		public virtual bool isResult()
		{
			if (this.resultMember != null)
			{
				return true;
			}
			return false;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(46), IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			return ((java.lang.Object)this.elements).ToString();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(51)]
		public virtual dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember getMember(int index)
		{
			return ((MokuRsAxisTupleElement)this.elements.get(index)).getCharacteristicMember();
		}

		// Same test as isResult; both read only resultMember.
		public virtual bool containsResult()
		{
			if (this.resultMember != null)
			{
				return true;
			}
			return false;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(new byte[] { 12, 98, 127, 3 })]
		public override int hashCode()
		{
			int hash = 1;
			hash = 31 * hash + (this.elements != null ? ((java.lang.Object)this.elements).GetHashCode() : 0);
			return hash;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumber(1), IKVM.Attributes.NameSig("getResultMember", "()Ldramevel.ip.bi.bics.poly.api.query.member.drillable.dimension.IPolyDimensionMemberResult;"), IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public virtual dramevel.ip.bi.bics.poly.api.query.member.drillable.dimension.IPolyDimensionMemberResult getResultMemberBridge()
		{
			return this.getResultMember();
		}

		[IKVM.Attributes.HideFromJava]
		dramevel.ip.bi.bics.poly.api.query.member.drillable.dimension.IPolyDimensionMemberResult dramevel.ip.bi.bics.poly.api.resultSet.IPolyTuple.getResultMember()
		{
			return this.getResultMemberBridge();
		}
	}
}
