/*
 * Represents one member of a dimension hierarchy as a tree node. Its place in the tree (hierarchy,
 * parent, level, display level, leaf flag and internal id) lives in a
 * MokuNodeCommonForDimensionMember helper built by the constructor, and nearly every node query
 * simply asks that helper. The static newInstance factory picks this class for members without
 * attributes and MokuNodeWithAttributes otherwise, which is why this class reports an empty
 * attribute list. Equality and hashing extend the base member's with the stored object taken from
 * the helper. The explicit interface methods at the end map each interface's getParent, getLevel,
 * getNodeType and getInfoObject signatures onto the one typed implementation.
 */
using IKVM.Attributes;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using java.util;

namespace dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node
{
	[Implements(new string[] { "dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.IMokuDimensionMemberNode" })]
	public partial class MokuDimensionMemberNode : AbstractMokuDimensionMember, IMokuDimensionMemberNode, IMokuDimensionMember, IMokuDimensionMemberRs, IMokuDrillableMember, IMokuMemberRs, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMemberBase, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemberBase, dramevel.ip.bi.bics.poly.api.query.member.IPolyMember, dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember, dramevel.ip.bi.bics.poly.api.query.member.drillable.dimension.IPolyDimensionMember, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristicMember, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember, dramevel.ip.bi.@base.application.@base.IObject, IMokuMember, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderMemberKeyTypeSupport, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationMemberSupport, IMokuFilterableMember, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeContainerMember, IMokuNode, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode, INode, dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMemberNode
	{
		// Node state helper created by the constructor; never null afterwards.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private MokuNodeCommonForDimensionMember common;

		// Only the member value goes to the base class; all position data goes to the helper. Note
		// that the helper's constructor takes the arguments in a different order: hierarchy,
		// isLeaf, level, displayLevel, parent, internalId.
		[LineNumberTable(new byte[] { 159, 137, 163, 105, 116 }), MethodImpl(MethodImplOptions.NoInlining)]
		protected internal MokuDimensionMemberNode(dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy hierarchy, dramevel.ip.bi.bics.poly.provider.obj.member.value.IMokuMemberValue memberValue, string internalId, IMokuDimensionMemberNode parent, dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuLevel level, int displayLevel, bool isLeaf) : base(memberValue)
		{
			common = new MokuNodeCommonForDimensionMember(hierarchy, isLeaf, level, displayLevel, parent, internalId);
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(76)]
		public override dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy getHierarchy()
		{
			return common.getHierarchy();
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(36)]
		public override object getStoredObject()
		{
			return common.getStoredObject();
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(91)]
		public virtual dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuNodeType getNodeType()
		{
			return common.getNodeType();
		}

		// The parent passed to the constructor is typed IMokuDimensionMemberNode, so casting the
		// helper's result back to that type matches what went in. A null parent passes through the
		// cast as null.
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(66)]
		public virtual IMokuDimensionMemberNode getParent()
		{
			return (IMokuDimensionMemberNode)(object)common.getParent();
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(81)]
		public virtual dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuLevel getLevel()
		{
			return common.getLevel();
		}

		// Chooses the concrete node class by whether the member has attribute members. An empty
		// list gives a plain MokuDimensionMemberNode, and any other list gives a
		// MokuNodeWithAttributes that also receives the list. The list must not be null, because
		// isEmpty is called on it first.
		[LineNumberTable(new byte[] { 159, 135, 67, 107, 146 }), MethodImpl(MethodImplOptions.NoInlining), Signature("(Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/hierarchy/IMokuHierarchy;Lcom/sap/ip/bi/bics/poly/provider/obj/member/value/IMokuMemberValue;Ljava/lang/String;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/member/attribute/IMokuAttributeMember;>;Lcom/sap/ip/bi/bics/poly/provider/obj/member/dimension/node/IMokuDimensionMemberNode;Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/hierarchy/IMokuLevel;IZ)Lcom/sap/ip/bi/bics/poly/provider/obj/member/dimension/node/IMokuDimensionMemberNode;")]
		public static IMokuDimensionMemberNode newInstance(dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy hierarchy, dramevel.ip.bi.bics.poly.provider.obj.member.value.IMokuMemberValue memberValue, string internalId, List attributeMembers, IMokuDimensionMemberNode parent, dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuLevel level, int displayLevel, bool isLeaf)
		{
			// The leaf flag becomes 0 or 1 and is turned back into a bool when passed on, so the
			// value reaching the constructor equals isLeaf.
			int leaf = isLeaf ? 1 : 0;
			if (attributeMembers.isEmpty())
			{
				return new MokuDimensionMemberNode(hierarchy, memberValue, internalId, parent, level, displayLevel, leaf != 0);
			}
			return new MokuNodeWithAttributes(hierarchy, memberValue, internalId, attributeMembers, parent, level, displayLevel, leaf != 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(41)]
		public override dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation getDefaultSelectionPresentation()
		{
			return common.getDefaultSelectionPresentation();
		}

		// Always empty here, because nodes with attribute members are built as
		// MokuNodeWithAttributes by newInstance.
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(46), Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/member/attribute/IMokuAttributeMember;>;")]
		public override List getAttributeMembers()
		{
			return Collections.emptyList();
		}

		// Returns the helper's drillable object cast to IMokuDimension; the cast throws if that
		// object is not a dimension.
		[LineNumberTable(51), MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension getDimension()
		{
			return (dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension)(object)common.getDrillable();
		}

		// The overload passes the requested drill level to the helper unchanged; the parameterless
		// overload below also asks the helper.
		[LineNumberTable(56), MethodImpl(MethodImplOptions.NoInlining), Signature("(I)Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/member/dimension/node/IMokuDimensionMemberNode;>;")]
		public virtual List getChildren(int drillLevel)
		{
			return common.getChildren(drillLevel);
		}

		[LineNumberTable(61), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isRootNode()
		{
			return common.isRootNode();
		}

		[LineNumberTable(71), MethodImpl(MethodImplOptions.NoInlining), Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/member/dimension/node/IMokuDimensionMemberNode;>;")]
		public virtual List getChildren()
		{
			return common.getChildren();
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(86)]
		public virtual int getDisplayLevel()
		{
			return common.getDisplayLevel();
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(96)]
		public override dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType getType()
		{
			return common.getType();
		}

		[LineNumberTable(101), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isLeaf()
		{
			return common.isLeaf();
		}

		[LineNumberTable(106), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState getDrillState()
		{
			return common.getDrillState();
		}

		[LineNumberTable(111), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasParent()
		{
			return common.hasParent();
		}

		// Requests are started from the node's hierarchy rather than from the dimension.
		[LineNumberTable(116), MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override dramevel.ip.bi.bics.poly.provider.conn.request.member.MokuMemberRequestBuilder newRequest()
		{
			return getHierarchy().newRequest();
		}

		// Adds the stored object's hash to the base member's hash, using 0 when there is no stored
		// object. Nodes that are equal under equals below, which also compares stored objects,
		// therefore still hash alike.
		[LineNumberTable(new byte[] { 71, 103, 127, 0 }), MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			int hash = base.hashCode();
			hash += ((getStoredObject() == null) ? 0 : getStoredObject().GetHashCode());
			return hash;
		}

		// Two nodes are equal only if three things hold: the base member comparison succeeds, the
		// other object is a MokuDimensionMemberNode, and their stored objects are both null or
		// equal by Equals. For example, two nodes with equal base state but stored objects A and B
		// are unequal, while two with no stored object match.
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 78, 108, 130, 107, 130, 103, 107, 107, 130, 118, 130 })]
		public override bool equals(object obj)
		{
			if (!base.equals(obj))
			{
				return false;
			}
			// Checked after base.equals, so the cast on the next line cannot fail.
			if (!(obj is MokuDimensionMemberNode))
			{
				return false;
			}
			MokuDimensionMemberNode mokuDimensionMemberNode = (MokuDimensionMemberNode)obj;
			// A null stored object on one side and a value on the other never match.
			if (getStoredObject() == null)
			{
				if (mokuDimensionMemberNode.getStoredObject() != null)
				{
					return false;
				}
			}
			else if (!getStoredObject().Equals(mokuDimensionMemberNode.getStoredObject()))
			{
				return false;
			}
			return true;
		}

		// Returns getNodeType under the provider node-type interface, so IProviderNode.getNodeType
		// reaches the same result.
		[NameSig("getNodeType", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeType;"), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic), MethodImpl(MethodImplOptions.NoInlining), EditorBrowsable(EditorBrowsableState.Never), LineNumberTable(1)]
		public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeType __n874e40f1dde533ea75099b91()
		{
			return getNodeType();
		}

		// Returns getParent under the IProviderNode type for IProviderNode.getParent.
		[MethodImpl(MethodImplOptions.NoInlining), EditorBrowsable(EditorBrowsableState.Never), NameSig("getParent", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode;"), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic), LineNumberTable(1)]
		public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode __nc97262c1fea81f9005de3606()
		{
			return getParent();
		}

		// Returns the same parent again, typed as IMokuNode for INode.getParent.
		[MethodImpl(MethodImplOptions.NoInlining), EditorBrowsable(EditorBrowsableState.Never), NameSig("getParent", "()Ldramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.IMokuNode;"), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic), LineNumberTable(1)]
		public virtual IMokuNode getMokuParent()
		{
			return getParent();
		}

		[NameSig("getLevel", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderLevel;"), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic), MethodImpl(MethodImplOptions.NoInlining), EditorBrowsable(EditorBrowsableState.Never), LineNumberTable(1)]
		public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderLevel __nb354d1d44e4c676c33199c62()
		{
			return getLevel();
		}

		// Provider info-object view, which forwards to the inherited __n39dcf82789b5465d2b75d667.
		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemberBase.getInfoObject()
		{
			return __n39dcf82789b5465d2b75d667();
		}

		// First of four getPolyInfoObject implementations, one per interface. Each forwards to the
		// method that returns the type its interface asks for.
		[HideFromJava]
		dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyInfoObject dramevel.ip.bi.bics.poly.api.query.member.IPolyMember.getPolyInfoObject()
		{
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

		// Attribute lookup for IProviderAttributeContainerMember, which forwards to the inherited
		// __nfe4edaa5ec7c963f44d48251.
		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeMember dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeContainerMember.getAttributeMember(dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute a)
		{
			return __nfe4edaa5ec7c963f44d48251(a);
		}

		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderLevel dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode.getLevel()
		{
			return __nb354d1d44e4c676c33199c62();
		}

		// INode and IProviderNode both declare getParent. Both explicit versions end at getParent
		// above, each through a differently typed forwarder.
		[HideFromJava]
		IMokuNode INode.getParent()
		{
			return getMokuParent();
		}

		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode.getParent()
		{
			return __nc97262c1fea81f9005de3606();
		}

		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeType dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode.getNodeType()
		{
			return __n874e40f1dde533ea75099b91();
		}
	}
}
