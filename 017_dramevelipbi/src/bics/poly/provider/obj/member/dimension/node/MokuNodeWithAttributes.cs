/*
 * Adds a list of attribute members to a dimension hierarchy node and finds an attribute member by
 * the info object it belongs to. The list comes from the constructor and is handed out unchanged
 * by getAttributeMembers. The explicit interface methods and the bridge method route the
 * getPolyInfoObject, getInfoObject and getAttributeMember signatures of the implemented interfaces
 * to shared implementations. As a result, each lookup has a single body, whatever interface type
 * the caller holds.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using dramevel.ip.bi.bics.poly.provider.obj.member.attribute;

namespace dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node
{
	[Implements(new string[] { "dramevel.ip.bi.bics.poly.provider.obj.member.dimension.IMokuDimensionMember" })]
	public partial class MokuNodeWithAttributes : MokuDimensionMemberNode, IMokuDimensionMember, IMokuDimensionMemberRs, IMokuDrillableMember, IMokuMemberRs, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMemberBase, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemberBase, dramevel.ip.bi.bics.poly.api.query.member.IPolyMember, dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember, dramevel.ip.bi.bics.poly.api.query.member.drillable.dimension.IPolyDimensionMember, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristicMember, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember, dramevel.ip.bi.@base.application.@base.IObject, IMokuMember, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderMemberKeyTypeSupport, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationMemberSupport, IMokuFilterableMember, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeContainerMember
	{
		// The attribute members as given to the constructor; the list is not copied.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/member/attribute/IMokuAttributeMember;>;")]
		private java.util.List attributeMembers;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/hierarchy/IMokuHierarchy;Lcom/sap/ip/bi/bics/poly/provider/obj/member/value/IMokuMemberValue;Ljava/lang/String;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/member/attribute/IMokuAttributeMember;>;Lcom/sap/ip/bi/bics/poly/provider/obj/member/dimension/node/IMokuDimensionMemberNode;Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/hierarchy/IMokuLevel;IZ)V")]
		protected internal MokuNodeWithAttributes(dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy hierarchy, dramevel.ip.bi.bics.poly.provider.obj.member.value.IMokuMemberValue memberValue, string internalId, java.util.List attributeMembers, IMokuDimensionMemberNode parent, dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuLevel level, int displayLevel, bool isLeaf) : base(hierarchy, memberValue, internalId, parent, level, displayLevel, isLeaf)
		{
			// The other arguments go to the base node; the contents and order of this list decide
			// what getAttributeMember finds.
			this.attributeMembers = attributeMembers;
		}

		#pragma warning disable 109
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 164, 125, 113, 2, 232, 69 })]
		public override IMokuAttributeMember getAttributeMember(dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute attribute)
		{
			// Linear scan in list order, where the first member whose info object equals the given
			// attribute wins, so with duplicates the earlier entry is returned. An empty list or
			// no match returns null.
			java.util.Iterator iterator = attributeMembers.iterator();
			while (iterator.hasNext())
			{
				IMokuAttributeMember iMokuAttributeMember = (IMokuAttributeMember)(object)iterator.next();
				if (((java.lang.Object)iMokuAttributeMember.getInfoObject()).Equals((object)attribute))
				{
					return iMokuAttributeMember;
				}
			}
			return null;
		}
		#pragma warning restore 109
		
		[Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/member/attribute/IMokuAttributeMember;>;")]
		#pragma warning disable 109
		public override java.util.List getAttributeMembers()
		{
			// Returns the stored list itself, so later lookups see changes made through it.
			return this.attributeMembers;
		}
		#pragma warning restore 109
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Synthetic | Modifiers.Bridge | Modifiers.Public)]
		[NameSig("getAttributeMember", "(Ldramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute;)Ldramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeMember;")]
		public override dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeMember __nfe4edaa5ec7c963f44d48251(dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute ipa)
		{
			// Runs the same lookup as getAttributeMember, typed as IProviderAttributeMember for
			// callers that hold that interface.
			return this.getAttributeMember(ipa);
		}
		
		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemberBase.getInfoObject()
		{
			// IProviderInfoObjectMemberBase.getInfoObject is answered by the inherited
			// __n39dcf82789b5465d2b75d667.
			return this.__n39dcf82789b5465d2b75d667();
		}
		
		[HideFromJava]
		dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyInfoObject dramevel.ip.bi.bics.poly.api.query.member.IPolyMember.getPolyInfoObject()
		{
			// Each getPolyInfoObject here returns the info object typed for its own interface; the
			// member, drillable, dimension and filterable variants call four different getters.
			return ((AbstractMokuMember)this).__nbd289438a8db7efa1be1cec8();
		}
		
		[HideFromJava]
		dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDrillable dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember.getPolyInfoObject()
		{
			return getPolyDrillableInfoObject();
		}
		
		[HideFromJava]
		dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension dramevel.ip.bi.bics.poly.api.query.member.drillable.dimension.IPolyDimensionMember.getPolyInfoObject()
		{
			return getPolyDimensionInfoObject();
		}
		
		[HideFromJava]
		dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable IMokuFilterableMember.getPolyInfoObject()
		{
			return getMokuDrillableInfoObject();
		}
		
		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeMember dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeContainerMember.getAttributeMember(dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute a)
		{
			// Routes through the bridge method, so all three getAttributeMember entry points end
			// in the same list scan.
			return this.__nfe4edaa5ec7c963f44d48251(a);
		}
	}
}
