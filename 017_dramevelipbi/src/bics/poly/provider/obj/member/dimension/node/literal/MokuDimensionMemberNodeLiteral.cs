/*
 * A literal dimension member that also serves as a hierarchy node. Node queries (node type,
 * parent, level, leaf state, children, drill state, display level, root check and member type) all
 * go to the `common` helper. Each constructor picks one helper class for that field. The
 * hierarchy-only constructor builds a leaf-lazy helper. The value-and-node-type constructor builds
 * a helper that already holds the node type, and only then does getNodeTypeIdIfCheap return an id.
 * This literal has no attribute members. The explicit interface members at the end each forward to
 * a public method of this class.
 */
using dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node;
using dramevel.ip.bi.bics.poly.provider.obj.member.literal;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension;
using dramevel.ip.bi.bics.poly.provider.obj.member.dimension;
using java.util;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation;
using dramevel.ip.bi.bics.poly.provider.type;
using dramevel.ip.bi.bics.poly.provider.obj.member.attribute;

namespace dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.literal {
[IKVM.Attributes.Signature("Lcom/sap/ip/bi/bics/poly/provider/obj/member/literal/AbstractMokuLiteralMember<Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/dimension/IMokuDimension;>;Lcom/sap/ip/bi/bics/poly/provider/obj/member/dimension/node/IMokuDimensionMemberNode;Lcom/sap/ip/bi/bics/poly/provider/obj/member/dimension/IMokuDimensionMemberLiteral;")]
public class MokuDimensionMemberNodeLiteral : AbstractMokuLiteralMember, IMokuDimensionMemberNode, IMokuDimensionMemberLiteral {

	/// <summary>
	/// Set once by the constructor; its runtime class decides whether getNodeTypeIdIfCheap returns
	/// an id or null.
	/// </summary>
	private MokuNodeCommonForDimensionMemberLazyHasLeaf common;
	

	/// <summary>
	/// Always null, matching the empty list from getAttributeMembers.
	/// </summary>
	public virtual IMokuAttributeMember getAttributeMember(IProviderAttribute attribute) {
		return null;
	}

	
	public virtual IMokuNodeType getNodeType() {
		return common.getNodeType();
	}

	
	public virtual IMokuDimensionMemberNode getParent() {
		return common.getParent();
	}

	
	public virtual IMokuLevel getLevel() {
		return common.getLevel();
	}

	
	/// <summary>
	/// Passes only the info object and hierarchy to the base, with no value or presentation, and
	/// builds the helper from the hierarchy with the flag set to true.
	/// </summary>
	public MokuDimensionMemberNodeLiteral(IMokuUpgradableNode upgradableNode, IMokuDimension infoObject, IMokuHierarchy hierarchy) : base(infoObject, hierarchy) {
		
		common = new MokuNodeCommonForDimensionMemberLazyHasLeaf(upgradableNode, true, hierarchy);
	}

	
	/// <summary>
	/// The base receives the value with KEY presentation; the helper is given the node type
	/// directly, so getNodeTypeIdIfCheap returns its id instead of null.
	/// </summary>
	public MokuDimensionMemberNodeLiteral(IMokuUpgradableNode upgradableNode, IMokuDimension infoObject, IMokuHierarchy hierarchy, string value, IMokuNodeType nodeType) : base(infoObject, hierarchy, value, Presentation.KEY) {
		
		common = new MokuNodeCommonForDimensionMemberLazyHasNodeType(upgradableNode, false, nodeType);
	}

	
	/// <summary>
	/// The id comes back only when the helper is the node-type subclass built by the second
	/// constructor. Otherwise the method returns null without calling getNodeType, so callers must
	/// treat null as "not available cheaply".
	/// </summary>
	public virtual string getNodeTypeIdIfCheap() {
		if (common is MokuNodeCommonForDimensionMemberLazyHasNodeType) {
			return common.getNodeType().getId();
		}
		return null;
	}

	
	[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/member/attribute/IMokuAttributeMember;>;")]
	public virtual List getAttributeMembers() {
		return Collections.emptyList();
	}

	
	/// <summary>
	/// First tries the presentation whose type matches this member's own presentation. For a member
	/// built by the second constructor that is KEY. If the presentable has none for that type, it
	/// falls back to INTERNAL_ID, which can itself be null.
	/// </summary>
	public override IMokuPresentation getDefaultSelectionPresentation() {
		IMokuPresentation presentation = getPresentable().getMokuPresentation(MokuPresentationType.of(getPresentation()));
		return presentation != null ? presentation : getPresentable().getMokuPresentation(MokuPresentationType.INTERNAL_ID);
	}

	
	public virtual bool isLeaf() {
		return common.isLeaf();
	}

	
	public virtual int getDisplayLevel() {
		return common.getDisplayLevel();
	}

	
	[IKVM.Attributes.Signature("(I)Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/member/dimension/node/IMokuDimensionMemberNode;>;")]
	public virtual List getChildren(int drillLevel) {
		return common.getChildren(drillLevel);
	}

	
	public virtual bool isRootNode() {
		return common.isRootNode();
	}

	
	[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/member/dimension/node/IMokuDimensionMemberNode;>;")]
	public virtual List getChildren() {
		return common.getChildren();
	}

	
	public virtual Hierarchy.DrillState getDrillState() {
		return common.getDrillState();
	}

	
	public virtual bool hasParent() {
		return common.hasParent();
	}

	
	public override MemberType getType() {
		return common.getType();
	}

	// The info object is always the dimension passed to the constructors.
	public override global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable getPolyInfoObject() {
		return (IMokuDimension)base.getInfoObject();
	}

	/// <summary>
	/// Narrows the override's IMokuDrillable result back to IMokuDimension; the cast holds because
	/// getPolyInfoObject always returns the constructor's dimension.
	/// </summary>
	IMokuDimension IMokuDimensionMember.getPolyInfoObject() {
		return (IMokuDimension)getPolyInfoObject();
	}

	/// <summary>
	/// Returns the base info object without narrowing it to a dimension.
	/// </summary>
	dramevel.ip.bi.bics.poly.provider.obj.infoObj.IMokuInfoObject IMokuDimensionMember.getInfoObject() {
		return base.getInfoObject();
	}

	// Bridges and explicit interface entries: every view of the info object, parent, level,
	// node type and attribute member maps onto the public methods above.
	[IKVM.Attributes.NameSig("getPolyInfoObject", "()Ldramevel.ip.bi.bics.poly.api.query.infoObject.IPolyInfoObject;")]
	[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Synthetic | IKVM.Attributes.Modifiers.Bridge)]
	public override dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyInfoObject __nbd289438a8db7efa1be1cec8() {
		// Bridge for callers typed against IPolyInfoObject; it returns the same dimension as
		// getPolyInfoObject.
		return getPolyInfoObject();
	}

	[IKVM.Attributes.HideFromJava]
	dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemberBase.getInfoObject() {
		return __n39dcf82789b5465d2b75d667();
	}

	[IKVM.Attributes.HideFromJava]
	dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyInfoObject dramevel.ip.bi.bics.poly.api.query.member.IPolyMember.getPolyInfoObject() {
		return __nbd289438a8db7efa1be1cec8();
	}

	[IKVM.Attributes.HideFromJava]
	dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDrillable dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember.getPolyInfoObject() {
		return getPolyInfoObject();
	}

	[IKVM.Attributes.HideFromJava]
	dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension dramevel.ip.bi.bics.poly.api.query.member.drillable.dimension.IPolyDimensionMember.getPolyInfoObject() {
		// Same cast as the IMokuDimensionMember view, here exposed as IPolyDimension.
		return (IMokuDimension)getPolyInfoObject();
	}

	[IKVM.Attributes.HideFromJava]
	dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable dramevel.ip.bi.bics.poly.provider.obj.member.IMokuFilterableMember.getPolyInfoObject() {
		return getPolyInfoObject();
	}

	[IKVM.Attributes.HideFromJava]
	IProviderAttributeMember IProviderAttributeContainerMember.getAttributeMember(IProviderAttribute attribute) {
		// The IProviderAttributeContainerMember view, which also always yields null.
		return getAttributeMember(attribute);
	}

	[IKVM.Attributes.HideFromJava]
	IMokuNode INode.getParent() {
		// The parent comes from the helper and is exposed as an IMokuNode.
		return getParent();
	}

	[IKVM.Attributes.HideFromJava]
	dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode.getParent() {
		return getParent();
	}

	[IKVM.Attributes.HideFromJava]
	dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderLevel dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode.getLevel() {
		return getLevel();
	}

	[IKVM.Attributes.HideFromJava]
	dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeType dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode.getNodeType() {
		return getNodeType();
	}

}

}
