/*
 * Represents a dimension member that also carries attribute members;
 * MokuDimensionMember.newInstance builds it when that list is non-empty. Apart from returning the
 * stored list, it inherits all behaviour and uses explicit interface members to map each
 * interface's info-object and attribute lookups onto inherited accessors.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.util;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.api.query.member;
using dramevel.ip.bi.bics.poly.api.query.member.drillable;
using dramevel.ip.bi.bics.poly.api.query.member.drillable.dimension;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable;
using dramevel.ip.bi.bics.poly.provider.obj.member.value;

namespace dramevel.ip.bi.bics.poly.provider.obj.member.dimension
{
	[ImplementsAttribute(new string[]
	{
		"dramevel.ip.bi.bics.poly.provider.obj.member.dimension.IMokuDimensionMember"
	})]
	public partial class MokuDimensionMemberWithAttributes : MokuDimensionMember, IMokuDimensionMember, IMokuDimensionMemberRs, IMokuDrillableMember, IMokuMemberRs, IProviderQvCharacteristicMemberBase, IProviderInfoObjectMemberBase, IPolyMember, IPolyDrillableMember, IPolyDimensionMember, IProviderQvCharacteristicMember, IProviderCharacteristicMember, IProviderInfoObjectMember, IObject, IMokuMember, IProviderMemberKeyTypeSupport, IProviderPresentationMemberSupport, IMokuFilterableMember, IProviderAttributeContainerMember
	{
		// The attribute members as given to the constructor; the list is not copied.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/member/attribute/IMokuAttributeMember;>;")]
		private List attributeMembers;

		// Answers the base interface's getInfoObject with the inherited accessor's result.
		IProviderInfoObject IProviderInfoObjectMemberBase.getInfoObject()
		{
			return this.__n39dcf82789b5465d2b75d667();
		}

		// The cast makes the call use the accessor as declared on AbstractMokuMember.
		IPolyInfoObject IPolyMember.getPolyInfoObject()
		{
			return ((AbstractMokuMember)this).__nbd289438a8db7efa1be1cec8();
		}

		// Each poly interface gets the info object typed for it: drillable here, and dimension and
		// Moku drillable in the next two.
		IPolyDrillable IPolyDrillableMember.getPolyInfoObject()
		{
			return this.getPolyDrillableInfoObject();
		}

		IPolyDimension IPolyDimensionMember.getPolyInfoObject()
		{
			return this.getPolyDimensionInfoObject();
		}

		IMokuDrillable IMokuFilterableMember.getPolyInfoObject()
		{
			return this.getMokuDrillableInfoObject();
		}

		// The lookup for one query-view attribute is left to the inherited method; this class does
		// not search attributeMembers itself.
		IProviderAttributeMember IProviderAttributeContainerMember.getAttributeMember(IProviderAttribute queryViewAttribute)
		{
			return this.__nfe4edaa5ec7c963f44d48251(queryViewAttribute);
		}

		[LineNumberTable(new byte[] { 159, 155, 106, 103 })]
		[Signature("(Lcom/sap/ip/bi/bics/poly/provider/obj/member/value/IMokuMemberValue;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/member/attribute/IMokuAttributeMember;>;Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/dimension/IMokuDimension;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal MokuDimensionMemberWithAttributes(IMokuMemberValue memberValue, List attributeMembers, IMokuDimension dimension) : base(memberValue, dimension)
		{
			// Stored without a null or emptiness check; newInstance reaches this constructor only
			// with a non-empty list.
			this.attributeMembers = attributeMembers;
		}

		[Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/member/attribute/IMokuAttributeMember;>;")]
		public override List getAttributeMembers()
		{
			// Overrides the base's empty list and returns the stored list object itself.
			return this.attributeMembers;
		}
	}
}
