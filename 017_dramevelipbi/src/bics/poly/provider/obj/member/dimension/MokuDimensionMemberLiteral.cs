/*
 * Represents a dimension member given as a literal, tied to a dimension and passing null as the
 * second base argument. It has no attributes: single attribute lookups return null, and the
 * attribute list is empty. Many explicit interface implementations for the info object all route
 * to getPolyInfoObject. That method casts the base info object to IMokuDimension, which throws
 * InvalidCastException if the base holds anything else.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.api.query.member;
using dramevel.ip.bi.bics.poly.api.query.member.drillable;
using dramevel.ip.bi.bics.poly.api.query.member.drillable.dimension;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy;
using dramevel.ip.bi.bics.poly.provider.obj.member;
using dramevel.ip.bi.bics.poly.provider.obj.member.attribute;
using dramevel.ip.bi.bics.poly.provider.obj.member.literal;
using java.util;

namespace dramevel.ip.bi.bics.poly.provider.obj.member.dimension
{
	public class MokuDimensionMemberLiteral : AbstractMokuLiteralMember, IMokuDimensionMemberLiteral
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal MokuDimensionMemberLiteral(IMokuDimension im)
			: base(im, null)
		{
		}

		public virtual IMokuAttributeMember getAttributeMember(IProviderAttribute ipa)
		{
			// Returns null for every attribute, including through the
			// IProviderAttributeContainerMember interface.
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable getPolyInfoObject()
		{
			// This is the single cast that the interface variants below depend on.
			return (IMokuDimension)getInfoObject();
		}

		IMokuDimension IMokuDimensionMember.getPolyInfoObject()
		{
			return (IMokuDimension)getPolyInfoObject();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/member/attribute/IMokuAttributeMember;>;")]
		public virtual List getAttributeMembers()
		{
			// The returned list is immutable and shared, so callers must not add to it.
			return Collections.emptyList();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[global::IKVM.Attributes.NameSigAttribute("getPolyInfoObject", "()Ldramevel.ip.bi.bics.poly.api.query.infoObject.IPolyInfoObject;")]
		public override IPolyInfoObject __nbd289438a8db7efa1be1cec8()
		{
			return getPolyInfoObject();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		IMokuInfoObject IMokuDimensionMember.getInfoObject()
		{
			return base.getInfoObject();
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		IProviderInfoObject IProviderInfoObjectMemberBase.getInfoObject()
		{
			return __n39dcf82789b5465d2b75d667();
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		IPolyInfoObject IPolyMember.getPolyInfoObject()
		{
			return __nbd289438a8db7efa1be1cec8();
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		IPolyDrillable IPolyDrillableMember.getPolyInfoObject()
		{
			return getPolyInfoObject();
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		IPolyDimension IPolyDimensionMember.getPolyInfoObject()
		{
			// The cast repeats the one in getPolyInfoObject; it cannot fail once that one has
			// succeeded.
			return (IMokuDimension)getPolyInfoObject();
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		IMokuDrillable IMokuFilterableMember.getPolyInfoObject()
		{
			return getPolyInfoObject();
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		IProviderAttributeMember IProviderAttributeContainerMember.getAttributeMember(IProviderAttribute attribute)
		{
			// Routes to the public getAttributeMember, which always returns null.
			return getAttributeMember(attribute);
		}
	}
}
