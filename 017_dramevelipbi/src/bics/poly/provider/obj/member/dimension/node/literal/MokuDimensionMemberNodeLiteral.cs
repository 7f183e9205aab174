using dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node;
using dramevel.ip.bi.bics.poly.provider.obj.member.literal;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension;
using dramevel.ip.bi.bics.poly.provider.obj.member.dimension;
using pritatix.util;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation;
using dramevel.ip.bi.bics.poly.provider.type;
using dramevel.ip.bi.bics.poly.provider.obj.member.attribute;

namespace dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.literal {
/// <summary>
/// Literal hierarchy node whose tree navigation (parent, children, level, leaf, drill state) is
/// delegated to a shared lazy helper chosen by the constructor.
/// </summary>
public class MokuDimensionMemberNodeLiteral : AbstractMokuLiteralMember<IMokuDimension>, IMokuDimensionMemberNode, IMokuDimensionMemberLiteral {

	private IMokuNodeCommonForDimensionMemberLazy common;
	

	/// <summary>
	/// Literal nodes carry no attribute members, so this is always null and getAttributeMembers is
	/// always empty.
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

	
	public MokuDimensionMemberNodeLiteral(IMokuUpgradableNode upgradableNode, IMokuDimension infoObject, IMokuHierarchy hierarchy) : base(infoObject, hierarchy) {
		
		// Without a value this node carries no node type of its own, so the helper is built from
		// the hierarchy instead.
		common = new MokuNodeCommonForDimensionMemberLazyHasLeaf(upgradableNode, true, hierarchy);
	}

	
	public MokuDimensionMemberNodeLiteral(IMokuUpgradableNode upgradableNode, IMokuDimension infoObject, IMokuHierarchy hierarchy, string value, IMokuNodeType nodeType) : base(infoObject, hierarchy, value, Presentation.KEY) {
		
		// With a key value the node type is known up front, so getNodeTypeIdIfCheap can answer
		// from it directly.
		common = new MokuNodeCommonForDimensionMemberLazyHasNodeType(upgradableNode, false, nodeType);
	}

	
	public virtual string getNodeTypeIdIfCheap() {
		// The id is only returned when the node type was given at construction; otherwise null is
		// returned rather than triggering a possibly costly lookup.
		if (common is MokuNodeCommonForDimensionMemberLazyHasNodeType) {
			return common.getNodeType().getId();
		}
		return null;
	}

	
	public virtual List<IMokuAttributeMember> getAttributeMembers() {
		return Collections.emptyList();
	}

	
	public override IMokuPresentation getDefaultSelectionPresentation() {
		// Falls back to the internal id presentation when the presentable has none for this
		// member's own presentation.
		IMokuPresentation presentation = getPresentable().getMokuPresentation(MokuPresentationType.of(getPresentation()));
		return presentation != null ? presentation : getPresentable().getMokuPresentation(MokuPresentationType.INTERNAL_ID);
	}

	
	public virtual bool isLeaf() {
		return common.isLeaf();
	}

	
	public virtual int getDisplayLevel() {
		return common.getDisplayLevel();
	}

	
	public virtual List<IMokuDimensionMemberNode> getChildren(int drillLevel) {
		return common.getChildren(drillLevel);
	}

	
	public virtual bool isRootNode() {
		return common.isRootNode();
	}

	
	public virtual List<IMokuDimensionMemberNode> getChildren() {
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

}

}
