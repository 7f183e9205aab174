/*
 * Wraps a dimension member node that starts as a lightweight literal, built from a dimension, a
 * hierarchy and optionally a value and node type. It replaces that literal with a fully loaded
 * member, taken from the hierarchy's cached collection or fetched from the backend, once data the
 * literal cannot supply is asked for. getAttributeMember, getAttributeMembers, getText and getName
 * reach the node through tryToUpgrade, while most other getters read whatever node currently
 * holds. When the query view reports inferrable node ids and the literal is presented as KEY or
 * DISPLAY_KEY, the stored object and selection presentation switch to an internal id built by
 * newInferredInternalId. The triedToUpgrade flag keeps the lookup from repeating until setValue
 * changes the literal.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy;
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.api.query.member;
using dramevel.ip.bi.bics.poly.api.query.member.drillable;
using dramevel.ip.bi.bics.poly.api.query.member.drillable.dimension;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties;
using dramevel.ip.bi.bics.poly.provider.conn.request.member;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation;
using dramevel.ip.bi.bics.poly.provider.obj.member;
using dramevel.ip.bi.bics.poly.provider.obj.member.attribute;
using dramevel.ip.bi.bics.poly.provider.obj.member.dimension;
using dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node;
using dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.literal;
using dramevel.ip.bi.bics.poly.provider.obj.member.literal;
using dramevel.ip.bi.bics.poly.provider.type;
using boolean=System.Boolean;
namespace dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.literal {
	/// <summary>
	/// <dl><p><b>Title:</b> MokuDimensionMemberNodeLiteralUpgradable</p></dl>
	/// 
	/// <dl><p><b>Description:</b> Implements IPolyDimensionMemberNode by containing a
	/// IMokuDimensionMemberNode and a IMokuDimensionMemberLiteral that are created
	/// lazilly, i.e. only if required/requested.</p></dl>
	/// 
	/// </summary>
	[Implements(new string[]{"dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.IMokuDimensionMemberNode", "dramevel.ip.bi.bics.poly.provider.obj.member.dimension.IMokuDimensionMemberLiteral", "dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.literal.IMokuUpgradableNode"}), Signature("Lcom/sap/ip/bi/bics/poly/provider/obj/member/dimension/node/AbstractMokuNode<Lc" +
	"om/sap/ip/bi/bics/poly/provider/obj/member/dimension/node/IMokuDimensionMemberN" +
	"ode;>;Lcom/sap/ip/bi/bics/poly/provider/obj/member/dimension/node/I" +
	"MokuDimensionMemberNode;Lcom/sap/ip/bi/bics/poly/provider/obj/member/dimension" +
	"/IMokuDimensionMemberLiteral;Lcom/sap/ip/bi/bics/poly/provider/obj/member/dimen" +
	"sion/node/literal/IMokuUpgradableNode;")]
	public partial class MokuDimensionMemberNodeLiteralUpgradable : AbstractMokuNode, IMokuDimensionMemberNode, IMokuDimensionMember, IMokuDimensionMemberRs, IMokuDrillableMember, IMokuMemberRs, IProviderQvCharacteristicMemberBase, IProviderInfoObjectMemberBase, IPolyMember, IPolyDrillableMember, IPolyDimensionMember, IProviderQvCharacteristicMember, IProviderCharacteristicMember, IProviderInfoObjectMember, IObject, IMokuMember, IProviderMemberKeyTypeSupport, IProviderPresentationMemberSupport, IMokuFilterableMember, IProviderAttributeContainerMember, IMokuNode, IProviderNode, INode, IPolyDrillableMemberNode, IMokuDimensionMemberLiteral, IProviderQvCharacteristicLiteralMember, IProviderLiteralMember, IMokuLiteralMember, IMokuUpgradableNode, IMokuUpgradableMember {
		
		/// 
		/// <summary>* Represents properties of a distinct member of a dimension. It
		/// declares exactly one oid.  * This member has lazilly fetched data etc. *
		/// 
		/// </summary>
		/// 
		internal IMokuDimensionMemberNode node;

		// Set once tryToUpgrade has looked the member up; setValue clears it again.
		private bool triedToUpgrade;
		
		//Could be a dimension member, or an IMokuDimensionMemberNode
		/// 
		/// <summary>* @param infoObject  * @param hierarchy  * @param value  * @param nodeType
		/// </summary>
		
		[IKVM.Attributes.LineNumberTable(new byte[]{159, 181, 105, 113})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MokuDimensionMemberNodeLiteralUpgradable(IMokuDimension infoObject, IMokuHierarchy hierarchy, string value, IMokuNodeType nodeType) : base(null) {
			// The literal gets this wrapper as its upgradable owner, so node starts out as a
			// literal member and wasUpgraded is false until tryToUpgrade replaces it.
			this.node = (IMokuDimensionMemberNode) new MokuDimensionMemberNodeLiteral((IMokuUpgradableNode) this, infoObject, hierarchy, value, nodeType);
		}
		
		[IKVM.Attributes.LineNumberTable(new byte[]{159, 176, 105, 110})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MokuDimensionMemberNodeLiteralUpgradable(IMokuDimension infoObject, IMokuHierarchy hierarchy) : base(null) {
			// Same start as the other constructor, but without a value or node type, so the
			// literal holds nothing until setValue is called.
			this.node = new MokuDimensionMemberNodeLiteral((IMokuUpgradableNode) this, infoObject, hierarchy);
		}
		
		/// 
		/// <summary>* @return true, if this member's values can be inferred from the
		/// internal representation. this member only undergoes lazy load if such
		/// inference fails.  \
		/// </summary>
		
		[IKVM.Attributes.LineNumberTable(new byte[]{25, 127, 6, 118})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isIdInferrable() {
			// Whether ids can be built without a backend call is a static capability of the
			// dimension's query view, not of this member.
			bool nodeIdInferrable = node.getInfoObject().getQueryView().getStaticCapabilities().getNodeIdCapabilites().isNodeIdInferrable();
			MokuPresentationType type = node.getDefaultSelectionPresentation().getType();
			// After an upgrade node is no longer a literal, so an upgraded member never reports an
			// inferrable id and reads its real data instead.
			if (nodeIdInferrable && node is IMokuLiteralMember) {
				// Only key-like presentations qualify; for example a literal presented as TEXT
				// returns false even when the capability is on.
				if (type == MokuPresentationType.DISPLAY_KEY || type == MokuPresentationType.KEY) {
					return true;
				}
			}
			return false;
		}
		
		/// 
		/// <summary>* @return a new member id that is inferred from the internal member
		/// representation. the return value makes only sense if isIdInferrable is true.
		/// 
		/// \*/
		/// </summary>
		
		[IKVM.Attributes.LineNumberTable(new byte[]{31, 112, 130, 108, 108, 113, 108, 109, 115, 130, 104, 109})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string newInferredInternalId() {
			// Inference needs the concrete literal's stored value and node type, so once node has
			// been replaced this returns null.
			if (!(node is MokuDimensionMemberNodeLiteral)) {
				return null;
			}
			MokuDimensionMemberNodeLiteral mokuDimensionMemberNodeLiteral = (MokuDimensionMemberNodeLiteral)node;
			IMokuDimension mokuDimension = (IMokuDimension)((AbstractMokuLiteralMember)mokuDimensionMemberNodeLiteral).getInfoObject();
			string dimensionId = ((IMokuDimension)((AbstractMokuLiteralMember)mokuDimensionMemberNodeLiteral).getInfoObject()).getId();
			string hierarchyId = mokuDimensionMemberNodeLiteral.getHierarchy().getId();
			// The literal's own stored object is used here, not this wrapper's getStoredObject, so
			// this method never calls back into itself.
			string storedId = ((object)mokuDimensionMemberNodeLiteral.getStoredObject()).ToString();
			// A missing part makes the result null, and every caller then falls back to the
			// literal's own stored object or presentation.
			if (dimensionId == null || hierarchyId == null || storedId == null) {
				return null;
			}
			// The node type id is passed only when the literal can give it cheaply; the id layout
			// itself is decided by the capabilities object's newNodeId.
			string nodeTypeIdIfCheap = mokuDimensionMemberNodeLiteral.getNodeTypeIdIfCheap();
			boolean isParentChild = mokuDimensionMemberNodeLiteral.getHierarchy().isParentChild();
			return mokuDimension.getQueryView().getStaticCapabilities().getNodeIdCapabilites().newNodeId(dimensionId, hierarchyId, storedId, nodeTypeIdIfCheap, isParentChild);
		}
		/// 
		/// <summary>* @return member's storedObject. This might result in a lazy load.  \
		/// </summary>
		
		[IKVM.Attributes.LineNumberTable(new byte[]{49, 107, 103, 102, 162})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual object getStoredObject() {
			// When inference works, the inferred internal id replaces the literal value; otherwise
			// the value comes from node and may trigger a lazy load there.
			if (isIdInferrable()) {
				string inferredId = newInferredInternalId();
				if (inferredId != null) {
					return inferredId;
				}
			}
			return ((IMokuDimensionMemberNode)node).getStoredObject();
		}
		
		/// 
		/// <summary>* @return member's XLA internal ID. This might result in a lazy
		/// load.  \
		/// </summary>
		
		[IKVM.Attributes.LineNumberTable(new byte[]{60, 107, 103, 102, 189})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IMokuPresentation getDefaultSelectionPresentation() {
			if (isIdInferrable()) {
				string inferredId = newInferredInternalId();
				if (inferredId != null) {
					// This mirrors getStoredObject: whenever that returns an inferred id, this
					// returns the INTERNAL_ID presentation, so the value and its presentation type
					// always match when tryToUpgrade passes them to the backend.
					return ((IMokuDimensionMemberLiteral)node).getPresentable().getMokuPresentation(MokuPresentationType.INTERNAL_ID);
				}
			}
			return ((IMokuDimensionMemberNode)node).getDefaultSelectionPresentation();
		}
		
		[IKVM.Attributes.LineNumberTable(new byte[]{17, 114, 115, 116, 103})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual IMokuDimensionMember fetchMemberFromBackend(string internalOrKey, MokuPresentationType presentationType) {
			// Builds a member request scoped to this member's dimension and hierarchy; the
			// hierarchy properties are given the value -1 as passed here.
			MokuMemberRequestBuilder mokuMemberRequestBuilder = MokuMemberRequestBuilder.newBuilderForHierarchy(getPolyInfoObject(), getHierarchy());
			mokuMemberRequestBuilder.setHierarchyProperties(new MokuHierarchyProperties(getHierarchy(), - 1));
			// The filter matches the value in the given presentation and, through the filtering
			// option, brings the matched node together with all its parents and descendants.
			mokuMemberRequestBuilder.setFilter((object)internalOrKey, presentationType, PolyHierarchicalFilteringOption.ALL_PARENTS_MATCHED_NODE_AND_ALL_DESCENDANTS, getHierarchy());
			MokuMemberCollection mokuMemberCollection = mokuMemberRequestBuilder.submit();
			// The submitted collection can hold more than the matched node, so findMember picks
			// the member whose value in presentationType equals internalOrKey.
			return (IMokuDimensionMember)((AbstractMokuMemberCollection)mokuMemberCollection).findMember(mokuMemberCollection.getMembers(), internalOrKey, presentationType);
		}
		
		/// 
		/// <summary>* @return this member's info object, i.e. the Dimension.  \
		/// </summary>
		
		[IKVM.Attributes.LineNumberTable((ushort)212)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IMokuDimension getPolyInfoObject() {
			return ((IMokuDimensionMemberNode)node).getPolyInfoObject();
		}
		
		/// 
		/// <summary>* for MDXResultMemberFactory  \
		/// </summary>
		
		[IKVM.Attributes.LineNumberTable(new byte[]{87, 112, 147})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Presentation getPresentation() {
			// When node does not implement IMokuDimensionMemberLiteral, DISPLAY_KEY is reported as
			// the fallback.
			if (node is IMokuDimensionMemberLiteral) {
				return ((IMokuDimensionMemberLiteral)node).getPresentation();
			}
			return Presentation.DISPLAY_KEY;
		}
		
		[IKVM.Attributes.LineNumberTable((ushort)177)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IMokuInfoObject getInfoObject() {
			return ((IMokuDimensionMemberNode)node).getInfoObject();
		}
		
		/// 
		/// <summary>* Subclass may upgrade (replace) node with a better member.
		/// 
		/// </summary>
		
		[IKVM.Attributes.LineNumberTable(new byte[]{159, 187, 123, 103, 98, 123, 159, 2, 102, 157, 107, 172})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IMokuDimensionMemberNode tryToUpgrade() {
			// The flag is set before any lookup, so a lookup that finds nothing or throws is not
			// retried on later calls until setValue clears it.
			if (node is IMokuLiteralMember && !triedToUpgrade) {
				triedToUpgrade = true;
				IMokuDimensionMember mokuDimensionMember = null;
				// The cached collection is searched only when an inferred id is available, because
				// the search is by INTERNAL_ID.
				if (isIdInferrable() && getHierarchy().getCachedCollection() != null) {
					mokuDimensionMember = (IMokuDimensionMember)getHierarchy().getCachedCollection().findMember(newInferredInternalId(), MokuPresentationType.INTERNAL_ID);
				}
				if (mokuDimensionMember == null) {
					// With an inferrable id this sends the inferred id with INTERNAL_ID; otherwise
					// it sends the literal's value with its own presentation type.
					mokuDimensionMember = fetchMemberFromBackend(((object)getStoredObject()).ToString(), getDefaultSelectionPresentation().getType());
				}
				// Only a result that is a node replaces the literal; a null or non-node result
				// leaves the literal in place and it is returned unchanged.
				if (mokuDimensionMember is IMokuDimensionMemberNode) {
					node = (IMokuDimensionMemberNode)mokuDimensionMember;
				}
			}
			return (IMokuDimensionMemberNode)node;
		}
		
		[IKVM.Attributes.LineNumberTable((ushort)145)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IMokuAttributeMember getAttributeMember(IProviderAttribute attribute) {
			return tryToUpgrade().getAttributeMember(attribute);
		}
		
		[IKVM.Attributes.LineNumberTable((ushort)172)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public new virtual IMokuDimensionMemberNode getParent() {
			// Narrows the base class's parent to the node interface type; this fails if the base
			// holds a parent of another type.
			return (IMokuDimensionMemberNode)base.getParent();
		}
		
		[IKVM.Attributes.LineNumberTable((ushort)217)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public new virtual IMokuLevel getLevel() {
			// Narrows the base class's level to IMokuLevel in the same way.
			return (IMokuLevel)base.getLevel();
		}
		
		[IKVM.Attributes.LineNumberTable((ushort)63)]
		public virtual bool wasUpgraded() {
			// True as soon as tryToUpgrade has put a non-literal node in place.
			return !(node is IMokuLiteralMember);
		}
		
		[IKVM.Attributes.LineNumberTable(new byte[]{71, 127, 27, 142})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string getName() {
			// Trace of the condition: with KEY both sides are false, so the name comes straight
			// from node; with DISPLAY_KEY or any other presentation the right side is true, so the
			// name comes after tryToUpgrade, whatever providesOwnDisplayKey returns.
			if (getPresentation() == Presentation.DISPLAY_KEY && getInfoObject().getQueryView().getStaticCapabilities().providesOwnDisplayKey() || getPresentation() != Presentation.KEY) {
				return tryToUpgrade().getName();
			}
			return ((IMokuDimensionMemberNode)node).getName();
		}
		
		[IKVM.Attributes.LineNumberTable(new byte[]{79, 112, 114, 135})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setValue(Presentation presentation, string value) {
			// Only a literal node accepts a new value; after an upgrade this call does nothing.
			if (node is IMokuDimensionMemberLiteral) {
				((IMokuDimensionMemberLiteral)node).setValue(presentation, value);
				// A new value may match a different member, so the next upgrade-forcing call must
				// look it up again.
				triedToUpgrade = false;
			}
		}
		
		/// 
		/// <summary>* Get a list of attribute members.  * &#64;return List of Objects for
		/// all attributes of this member - if no attributes are present the returned List
		/// is empty but not null.  \
		/// </summary>
		
		[IKVM.Attributes.LineNumberTable((ushort)150), IKVM.Attributes.SignatureAttribute("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/member/attribute/IM" +
		"okuAttributeMember;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual java.util.List getAttributeMembers() {
			// Attribute members exist only on a loaded member, so reading them forces tryToUpgrade
			// first.
			return tryToUpgrade().getAttributeMembers();
		}
		
		/// 
		/// <summary>* @return UI text of this member.  \
		/// </summary>
		
		[IKVM.Attributes.LineNumberTable(new byte[]{105, 127, 11, 147})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string getText() {
			// A literal in a text presentation already holds the UI text, so no lookup is needed;
			// in any other case the text comes after tryToUpgrade.
			if (node is IMokuDimensionMemberLiteral && ((IMokuDimensionMemberLiteral)node).getPresentation().isTextPresentation()) {
				return ((IMokuDimensionMemberNode)node).getText();
			}
			return tryToUpgrade().getText();
		}
		
		[IKVM.Attributes.LineNumberTable(new byte[]{114, 112, 147})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IMokuPresentable getPresentable() {
			// After an upgrade the presentable comes from the dimension instead of from the
			// literal.
			if (node is IMokuLiteralMember) {
				return ((IMokuLiteralMember)node).getPresentable();
			}
			return ((IMokuDimensionMemberNode)node).getPolyInfoObject().getPresentable();
		}
		
		[IKVM.Attributes.LineNumberTable((ushort)182), IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/member/dimension/no" +
		"de/IMokuDimensionMemberNode;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override java.util.List getChildren() {
			// Children, key type, drill state, values, display key and display level below are
			// read from the current node without forcing an upgrade.
			return ((IMokuDimensionMemberNode)node).getChildren();
		}
		
		[IKVM.Attributes.LineNumberTable((ushort)187)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual MemberKeyType getKeyType() {
			return ((IMokuDimensionMemberNode)node).getKeyType();
		}
		
		[IKVM.Attributes.LineNumberTable((ushort)192)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Hierarchy.DrillState getDrillState() {
			return ((IMokuDimensionMemberNode)node).getDrillState();
		}
		
		[IKVM.Attributes.LineNumberTable((ushort)197)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getValue(Presentation presentation) {
			return ((IProviderPresentationMemberSupport)((IMokuDimensionMemberNode)node)).getValue(presentation);
		}
		
		[IKVM.Attributes.LineNumberTable((ushort)202)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getValue(Presentation presentation, PresentationType presentationType) {
			return ((IProviderPresentationMemberSupport)((IMokuDimensionMemberNode)node)).getValue(presentation, presentationType);
		}
		
		/// 
		/// <summary>* {@inheritDoc}  \
		/// </summary>
		
		[IKVM.Attributes.LineNumberTable((ushort)207)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getDisplayKey() {
			return ((IMokuDimensionMemberNode)node).getDisplayKey();
		}
		
		/// 
		/// <summary>* May cause lazy load...  \
		/// </summary>
		
		[IKVM.Attributes.LineNumberTable((ushort)222)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int getDisplayLevel() {
			return ((IMokuDimensionMemberNode)node).getDisplayLevel();
		}
		
		/// 
		/// <summary>* @param raiseMessages Should messages about wrong input user be
		/// displayed or should they be thrown (raiseMessages = false)  * @return whether
		/// all literal values of this member are valid in MDX get syntax.  \
		/// </summary>
		
		[IKVM.Attributes.LineNumberTable(new byte[]{159, 86, 163, 112, 148})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool validate(boolean raiseMessages) {
			// Only literal values can be invalid; an upgraded member always passes validation.
			return !(node is IMokuLiteralMember) || ((IMokuLiteralMember)node).validate(raiseMessages);
		}
		
		[IKVM.Attributes.LineNumberTable(new byte[]{160, 122, 98, 127, 8})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode() {
			int hash = 1;
			// The hash depends only on node, for example a node hash of 5 gives 31 * 1 + 5 = 36,
			// so it changes when tryToUpgrade replaces node.
			hash = 31 * hash + ((node != null) ? ((object)((IMokuDimensionMemberNode)node)).GetHashCode() : 0);
			return hash;
		}
		
		[IKVM.Attributes.LineNumberTable(new byte[]{160, 129, 103, 130, 102, 130, 107, 107, 130, 148, 103, 107, 107, 130, 123, 130})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override boolean equals(object obj) {
			if ((object)this == obj) {
				return true;
			}
			if (obj == null) {
				return false;
			}
			if (!(obj is MokuDimensionMemberNodeLiteralUpgradable)) {
				if (!(obj is IMokuDimensionMember)) {
					return false;
				}
				// For another dimension member that is not a wrapper, equality is decided by
				// comparing this wrapper's node with that member itself.
				return ((object)((IMokuDimensionMemberNode)node)).Equals((object)obj);
			}
			MokuDimensionMemberNodeLiteralUpgradable other = (MokuDimensionMemberNodeLiteralUpgradable)obj;
			// Two wrappers are equal when both nodes are null or their nodes are equal, whatever
			// state their upgrade flags are in.
			if (node == null) {
				if (other.node != null) {
					return false;
				}
			} else if (!((object)((IMokuDimensionMemberNode)node)).Equals((object)other.node)) {
				return false;
			}
			return true;
		}
		
		// The explicit interface members below forward to the public methods above, which fixes
		// the interface-specific return types.
		[HideFromJava]
		IProviderInfoObject IProviderInfoObjectMemberBase.getInfoObject() {
			return getInfoObject();
		}

		[HideFromJava]
		public override IProviderInfoObject __n39dcf82789b5465d2b75d667() {
			return getInfoObject();
		}
		
		[HideFromJava]
		IPolyInfoObject IPolyMember.getPolyInfoObject() {
			return getPolyInfoObject();
		}
		
		[HideFromJava]
		IPolyDrillable IPolyDrillableMember.getPolyInfoObject() {
			return getPolyInfoObject();
		}
		
		[HideFromJava]
		IPolyDimension IPolyDimensionMember.getPolyInfoObject() {
			return getPolyInfoObject();
		}
		
		[HideFromJava]
		IMokuDrillable IMokuFilterableMember.getPolyInfoObject() {
			return getPolyInfoObject();
		}
		
		[HideFromJava]
		IProviderAttributeMember IProviderAttributeContainerMember.getAttributeMember(IProviderAttribute attribute) {
			return getAttributeMember(attribute);
		}
		
		[HideFromJava]
		IProviderNode IProviderNode.getParent() {
			return getParent();
		}
		
		[HideFromJava]
		IProviderLevel IProviderNode.getLevel() {
			return getLevel();
		}
		
		[HideFromJava]
		IProviderNodeType IProviderNode.getNodeType() {
			return getNodeType();
		}
		
		[HideFromJava]
		IMokuNode INode.getParent() {
			return getParent();
		}
		
		// Callers holding only the upgradable-member interface get the same lookup and flag
		// handling as the public tryToUpgrade.
		[HideFromJava]
		IMokuDimensionMember IMokuUpgradableMember.tryToUpgrade() {
			return tryToUpgrade();
		}
	}
}
