/*
 * Wraps an existing measure node so that it can appear in a hierarchy with its own collapsed flag
 * and display level, while nearly every other query passes straight through to the wrapped node
 * inherited from the base class. The constructor hands the node to the base and stores the two
 * extra values. Only getDrillState and getDisplayLevel read those values; the remaining methods
 * forward to the wrapped node or to getParent and getPolyInfoObject. Equality and hashing are
 * taken from the wrapped node, so a wrapper behaves like its node in hash-based collections. The
 * many explicit interface members exist so that each inherited interface gets the return type it
 * declares, while all of them share one underlying answer.
 */
using System.ComponentModel;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.provider.obj.measure
{

	[ImplementsAttribute(new string[] {"dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasureNode"})]
	[SignatureAttribute("Lcom/sap/ip/bi/bics/poly/provider/obj/member/dimension/node/AbstractMokuNode<Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMokuMeasureNode;>;Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMokuMeasureNode;")]
	public class MokuMeasureNodeWrapped : dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.AbstractMokuNode, IMokuMeasureNode, dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.IMokuNode, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristicMember, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemberBase, dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.INode, dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMemberNode, IMokuMeasure, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvStructureMember, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderStructureMember, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMemberBase, dramevel.ip.bi.bics.poly.provider.obj.member.IMokuFilterableMember, dramevel.ip.bi.bics.poly.provider.obj.member.IMokuMember, dramevel.ip.bi.bics.poly.provider.obj.member.IMokuMemberRs, dramevel.ip.bi.bics.poly.api.query.member.IPolyMember, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderMemberKeyTypeSupport, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationMemberSupport, dramevel.ip.bi.bics.poly.provider.obj.member.IMokuDrillableMember, dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember, dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure, dramevel.ip.bi.bics.poly.api.id.IPolyIdentifiable, dramevel.ip.bi.bics.poly.api.query.IPolyValueContainer
	{

		// The node goes to the base constructor, and every pass-through method below casts the
		// inherited node field back to IMokuMeasureNode, so that field must hold a measure node or
		// those casts throw.
		[LineNumberTable(new byte[] { 
			159, 136, 131, 105, 103, 103
		})]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public MokuMeasureNodeWrapped(IMokuMeasureNode node, bool isCollapsed, int displayLevel)
			: base(node)
		{
			int collapsedAsInt = isCollapsed ? 1 : 0;
			MokuMeasureNodeWrapped wrapper = this;
			// The bool round-trips through an int, so the field always equals the isCollapsed
			// argument (true becomes 1, and 1 != 0 gives true).
			this.isCollapsed = collapsedAsInt != 0;
			this.displayLevel = displayLevel;
		}
		
		[LineNumberTable(109)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.poly.provider.obj.measure.structure.IMokuMeasureStructure getPolyInfoObject()
		{
			return ((IMokuMeasureNode) this.node).getPolyInfoObject();
		}
		
		[LineNumberTable(69)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override global::dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.IMokuNode getParent()
		{
			// The base parent is narrowed to a measure node; a null parent stays null, and a
			// parent that is not an IMokuMeasureNode throws InvalidCastException here.
			return (IMokuMeasureNode)base.getParent();
		}

		// IMokuMeasureNode declares getParent with the narrower return type, so this explicit
		// member reuses the override and casts once more.
		IMokuMeasureNode IMokuMeasureNode.getParent()
		{
			return (IMokuMeasureNode)getParent();
		}
		
		[LineNumberTable(new byte[] { 
			159, 175, 107, 134
		})]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState getDrillState()
		{
			// The wrapper's flag takes precedence: if the wrapped node reports EXPANDED but this
			// wrapper was built with isCollapsed true, callers see COLLAPSED. When the flag is
			// false, the wrapped node's own state is returned unchanged.
			if (this.isCollapsed)
			{
				return dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.COLLAPSED;
			}
			return ((IMokuMeasureNode) this.node).getDrillState();
		}
		
		// This level comes from the constructor, not from the wrapped node. Two wrappers around
		// the same node can therefore report different levels.
		public override int getDisplayLevel()
		{
			return this.displayLevel;
		}
		
		[LineNumberTable(46)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			// The hash is the wrapped node's hash, which keeps it consistent with equals below. A
			// wrapper and its bare node land in the same bucket.
			return ((IMokuMeasureNode) this.node).GetHashCode();
		}
		
		[LineNumberTable(new byte[] { 
			1, 107, 158
		})]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool equals(object obj)
		{
			// Two wrappers are compared by their wrapped nodes, so isCollapsed and displayLevel
			// play no part. Wrappers of one node at different levels compare equal.
			if (obj is MokuMeasureNodeWrapped)
			{
				return ((IMokuMeasureNode) this.node).Equals(((MokuMeasureNodeWrapped) obj).node);
			}
			// For any other object, including a bare node, the wrapped node decides. Whether
			// node.equals(wrapper) agrees in the other direction depends on the wrapped node's own
			// class.
			return ((IMokuMeasureNode) this.node).Equals(obj);
		}
		
		[LineNumberTable(59)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual string getId()
		{
			// Identity is the wrapped node's id, so a wrapper cannot be told apart from its node
			// by id.
			return ((IMokuMeasureNode) this.node).getId();
		}
		
		[LineNumberTable(64)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.poly.api.types.PolyValueType getPolyValueType()
		{
			return ((IMokuMeasureNode) this.node).getPolyValueType();
		}
		
		[LineNumberTable(74)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string getName()
		{
			return ((IMokuMeasureNode) this.node).getName();
		}
		
		[LineNumberTable(79)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual string getDisplayKey()
		{
			return ((IMokuMeasureNode) this.node).getDisplayKey();
		}
		
		[LineNumberTable(84)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMokuMeasureNode;>;")]
		public override java.util.List getChildren()
		{
			// The children list is the wrapped node's own list, returned without wrapping. The
			// children therefore report their own drill state and display level, not values
			// derived from this wrapper.
			return ((IMokuMeasureNode) this.node).getChildren();
		}
		
		[LineNumberTable(89)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject getInfoObject()
		{
			return ((IMokuMeasureNode) this.node).getInfoObject();
		}

		// This member gives the same result as getInfoObject, so both names always yield the same
		// info object.
		[IKVM.Attributes.HideFromJava]
		public override dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject __n39dcf82789b5465d2b75d667()
		{
			// getInfoObject is virtual, so a subclass override also changes what this member
			// returns.
			return getInfoObject();
		}

		[LineNumberTable(94)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType getKeyType()
		{
			return ((IMokuMeasureNode) this.node).getKeyType();
		}
		
		[LineNumberTable(99)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual object getStoredObject()
		{
			return ((IMokuMeasureNode) this.node).getStoredObject();
		}
		
		[LineNumberTable(104)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation getDefaultSelectionPresentation()
		{
			return ((IMokuMeasureNode) this.node).getDefaultSelectionPresentation();
		}
		
		[LineNumberTable(114)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView getQueryView()
		{
			return ((IMokuMeasureNode) this.node).getQueryView();
		}
		
		[LineNumberTable(119)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.poly.provider.obj.measure.qvDataCell.IMokuDataCell getDataCell()
		{
			return ((IMokuMeasureNode) this.node).getDataCell();
		}
		
		[LineNumberTable(124)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure getPolyMeasure()
		{
			return ((IMokuMeasureNode) this.node).getPolyMeasure();
		}
		
		[LineNumberTable(129)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.poly.provider.obj.measure.unit.IMokuUnitDefinition getUnitDefinition()
		{
			return ((IMokuMeasureNode) this.node).getUnitDefinition();
		}
		
		[LineNumberTable(134)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string getText()
		{
			return ((IMokuMeasureNode) this.node).getText();
		}
		
		[LineNumberTable(139)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual string getValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
		{
			// The wrapped node is cast to IProviderPresentationMemberSupport before the call. A
			// node that does not implement that interface makes this throw InvalidCastException.
			return ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationMemberSupport) ((IMokuMeasureNode) this.node)).getValue(presentation);
		}
		
		[LineNumberTable(144)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual string getValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation, dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType presentationType)
		{
			// This overload is the same as the one above but also passes the presentation type
			// through.
			return ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationMemberSupport) ((IMokuMeasureNode) this.node)).getValue(presentation, presentationType);
		}

		[LineNumberTable(1)]
		[NameSigAttribute("getPolyInfoObject", "()Ldramevel.ip.bi.bics.poly.api.query.infoObject.IPolyInfoObject;")]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public virtual dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyInfoObject __nbd289438a8db7efa1be1cec8()
		{
			// This returns the measure structure from getPolyInfoObject under the wider
			// IPolyInfoObject type, so both signatures give one object.
			return getPolyInfoObject();
		}
		
		[LineNumberTable(1)]
		[NameSigAttribute("getParent", "()Ldramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.IMokuNode;")]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public virtual dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.IMokuNode __nc97262c1fea81f9005de3606()
		{
			// This has the same result as getParent, typed as the plain IMokuNode.
			return getParent();
		}
		
		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode.getParent()
		{
			// IProviderNode callers get the parent from the same override, so the measure-node
			// cast above applies to them as well.
			return getParent();
		}
		
		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeType dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode.getNodeType()
		{
			// The node type comes from the inherited member `__n874e40f1dde533ea75099b91`. The
			// wrapper adds nothing of its own here.
			return __n874e40f1dde533ea75099b91();
		}
		
		[HideFromJava]
		dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.IMokuNode dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.INode.getParent()
		{
			// INode callers also reach the same getParent override.
			return getParent();
		}
		
		[HideFromJava]
		dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable dramevel.ip.bi.bics.poly.provider.obj.member.IMokuFilterableMember.getPolyInfoObject()
		{
			// This and the next three members each hand out the single IMokuMeasureStructure from
			// getPolyInfoObject. That structure must be assignable to every interface's declared
			// return type.
			return getPolyInfoObject();
		}
		
		[HideFromJava]
		dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyInfoObject dramevel.ip.bi.bics.poly.api.query.member.IPolyMember.getPolyInfoObject()
		{
			// IPolyMember sees the measure structure as a plain IPolyInfoObject.
			return getPolyInfoObject();
		}
		
		[HideFromJava]
		dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDrillable dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember.getPolyInfoObject()
		{
			// IPolyDrillableMember sees the same structure as an IPolyDrillable.
			return getPolyInfoObject();
		}
		
		[HideFromJava]
		dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyMeasureStructure dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure.getPolyInfoObject()
		{
			// IPolyMeasure sees the same structure as an IPolyMeasureStructure.
			return getPolyInfoObject();
		}

		// This flag is set once in the constructor and is read only by getDrillState, where true
		// forces COLLAPSED.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private bool isCollapsed;
		
		// This level is set once in the constructor and returned as it stands by getDisplayLevel.
		// It is never checked against the wrapped node's position.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int displayLevel;
	}
}
