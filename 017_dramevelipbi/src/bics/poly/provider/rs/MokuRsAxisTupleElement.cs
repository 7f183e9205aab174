/*
 * Wraps one drillable member as an element of a result-set axis tuple and exposes it under two
 * interface return types. Equality and hash code depend only on that member, so two elements
 * wrapping equal members are interchangeable as map keys. Hierarchy data comes from the member
 * when it is an `IMokuNode`. Other members get display level 0 and drill state `LEAF`, so flat
 * dimensions need no special handling by callers.
 */
#pragma warning disable 109, 1591
namespace dramevel.ip.bi.bics.poly.provider.rs
{
	[global::IKVM.Attributes.Implements(new string[] {
		"dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxisTu" + "pleElement", 
		"dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProvider" + "RsAxisTupleElementHierarchy" + "Support"})]
	public class MokuRsAxisTupleElement : global::java.lang.Object, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxisTupleElement, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsAxisTupleElementHierarchySupport
	{
		// Set once by the constructor, which rejects null, so no method that reads it sees a null
		// value.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::dramevel.ip.bi.bics.poly.provider.obj.member.IMokuDrillableMember member;
		
		public virtual global::dramevel.ip.bi.bics.poly.provider.obj.member.IMokuDrillableMember getCharacteristicMember()
		{
			return member;
		}
		
		[global::IKVM.Attributes.LineNumberTable(46)]
		private global::dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.IMokuNode getNode()
		{
			// Returns the member only when it is an `IMokuNode` and null otherwise. Both hierarchy
			// getters test for that null before reading node data.
			return !(member is global::dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.IMokuNode) ? (global::dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.IMokuNode)null : (global::dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.IMokuNode)(object)member;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 155, 104, 102, 139, 103 })]
		public MokuRsAxisTupleElement(global::dramevel.ip.bi.bics.poly.provider.obj.member.IMokuDrillableMember member)
		{
			if (member == null)
			{
				// Raised as Java's `NullPointerException` at construction time, so a missing
				// member fails here rather than later in `ToString` or `equals`.
				throw global::java.lang.Throwable.__unmap(new global::java.lang.NullPointerException());
			}
			this.member = member;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(27)]
		[global::IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			// Gives the member's text with nothing added, so an element and its member print the
			// same.
			return ((global::java.lang.Object)member).ToString();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 174, 103, 102, 130 })]
		public virtual int getDisplayLevel()
		{
			global::dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.IMokuNode node = getNode();
			if (node == null)
			{
				// A member that is not a node is treated as top-level, with no indentation.
				return 0;
			}
			return node.getDisplayLevel();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 183, 103 })]
		public virtual global::dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState getDrillState()
		{
			global::dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.IMokuNode node = getNode();
			// A non-node member cannot be expanded or collapsed, so it reports `LEAF`.
			return node != null ? node.getDrillState() : global::dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.LEAF;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 2, 98, 127, 3 })]
		public override int hashCode()
		{
			// Follows the usual 31-multiplier pattern over the single field. For example, a member
			// hash of 5 gives 31 × 1 + 5 = 36, and a null member would give 31.
			int result = 1;
			result = 31 * result + (this.member != null ? ((global::java.lang.Object)this.member).GetHashCode() : 0);
			return result;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 9, 103, 130, 102, 130, 107, 130, 103, 107, 107, 130, 118, 130 })]
		public override bool equals(object obj)
		{
			// The identity and null checks come first, and the `is` test accepts subclasses too.
			// The member comparison follows, which matches `hashCode` using only the member.
			if (this == (object)obj)
			{
				return true;
			}
			if (obj == null)
			{
				return false;
			}
			if (!(obj is global::dramevel.ip.bi.bics.poly.provider.rs.MokuRsAxisTupleElement))
			{
				return false;
			}
			global::dramevel.ip.bi.bics.poly.provider.rs.MokuRsAxisTupleElement other = (global::dramevel.ip.bi.bics.poly.provider.rs.MokuRsAxisTupleElement)obj;
			// Two null members count as equal, and a null member never equals a non-null one.
			// `Equals` on this element's member is only reached when it is non-null.
			if (this.member == null)
			{
				if (other.member != null)
				{
					return false;
				}
			}
			else if (!((global::java.lang.Object)this.member).Equals((object)other.member))
			{
				return false;
			}
			return true;
		}

		#pragma warning disable 1591

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::IKVM.Attributes.NameSig("getCharacteristicMember", "()Ldramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicM"
			 + "emberBase;")]
		[global::IKVM.Attributes.LineNumberTable(1)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Synthetic)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMemberBase __n5738ca5aa7f7c93cb380d1c3()
		{
			// Returns the same member as `getCharacteristicMember`, typed as the base
			// characteristic-member interface.
			return getCharacteristicMember();
		}
		
		[global::IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMemberBase global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxisTupleElement.getCharacteristicMember()
		{
			// Interface callers reach the member through the forwarding method, so both access
			// paths return the same object.
			return this.__n5738ca5aa7f7c93cb380d1c3();
		}
	}
}
