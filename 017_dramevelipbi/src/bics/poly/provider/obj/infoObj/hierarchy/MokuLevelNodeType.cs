/*
 * Presents a hierarchy level to the selector and metadata layers as both a node type and an info
 * object. Almost every query, including capabilities, sorting, selection components and member
 * lists, is passed on to the owning hierarchy. The member-list calls first cast that hierarchy to
 * the member-access interface. New members are built as upgradable literal members tied to the
 * hierarchy's drillable, which is cast to a dimension. Before the selection-based member lookups
 * run, a literal single member in the selection is swapped for one built by this level.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy {
	using System;
	using System.Runtime.CompilerServices;
	
	using IKVM.Attributes;
	
	using java;
	
	
	[Implements(new string[] { "dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuNodeType", "dramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy.IPolyHierarchyLevel" })]
	public class MokuLevelNodeType : dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.AbstractMokuLevel, dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuNodeType, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy.IProviderQvNodeType, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvInfoObject, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject, dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMdInfoObject, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeType, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport, dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdMemberAccessSupport, dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability, dramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy.IPolyHierarchyLevel, dramevel.ip.bi.bics.poly.api.id.IPolyIdentifiable {

		[LineNumberTable(new byte[] { 21, 118, 211 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.@base.application.@base.ValueType getMemberValueType() {
			// Only the level that equals the hierarchy's maximum level takes its value type from
			// the drillable; every other level reports STRING. For example, if this object is the
			// maximum level, it returns the drillable's type, and any other level of the same
			// hierarchy returns STRING.
			if (Equals(base.getHierarchy().getMaximumLevel())) {
				return base.getHierarchy().getDrillable().getMemberValueType();
			}
			return dramevel.ip.bi.@base.application.@base.ValueType.STRING;
		}

		[LineNumberTable(119)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember getMember(string name) {
			// Builds a new member on every call instead of looking one up, so two calls with the
			// same name give two distinct objects. If the drillable is not a dimension, the cast
			// throws InvalidCastException.
			return new dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.literal.MokuDimensionMemberNodeLiteralUpgradable((dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension)base.getHierarchy().getDrillable(), base.getHierarchy(), name, this);
		}

		[LineNumberTable(new byte[] { 93, 107, 103, 103, 107, 178 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void upscaleLiteralMemberSelection(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent selection) {
			// Only a single-member selection that holds a literal member is changed. Any other
			// component, null included because it fails the type test, passes through untouched.
			if (selection is dramevel.ip.bi.bics.poly.provider.feat.selection.MokuSingleMember) {
				dramevel.ip.bi.bics.poly.provider.feat.selection.MokuSingleMember singleMember = (dramevel.ip.bi.bics.poly.provider.feat.selection.MokuSingleMember)selection;
				dramevel.ip.bi.bics.poly.provider.obj.member.IMokuFilterableMember member = singleMember.@get();
				if (member is dramevel.ip.bi.bics.poly.provider.obj.member.literal.IMokuLiteralMember) {
					// Replaces the literal in place with a member built by getMember from the same
					// name, so the caller's own selection object is modified.
					singleMember.@set(getMember(member.getName()));
				}
			}
		}

		[LineNumberTable(new byte[] { 159, 173, 105 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MokuLevelNodeType(string id, string text, dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy hierarchy) : base(id, text, hierarchy) {
		}

		[LineNumberTable(36)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool haveMembersText() {
			// True whenever the hierarchy has a TEXT presentation, whatever this level's own text
			// is.
			return base.getHierarchy().getMokuPresentation(dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType.TEXT) != null;
		}

		[LineNumberTable(41)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getBaseInfoObjectName() {
			// Name of the hierarchy's drillable, which is the same for every level of that
			// hierarchy.
			return base.getHierarchy().getDrillable().getName();
		}

		[LineNumberTable(46)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getName() {
			// The level id serves as the name.
			return getId();
		}

		public virtual bool hasAlternativeName() {
			// Plain levels have no alternative name; MokuLevelNodeTypeText overrides both this and
			// getAlternativeName.
			return false;
		}

		public virtual string getAlternativeName() {
			return null;
		}

		[LineNumberTable(61)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getText() {
			return getLevelText();
		}

		public virtual bool isTechnicalNodeType() {
			return false;
		}

		[LineNumberTable(82)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override java.util.List getNodes() {
			return java.util.Collections.emptyList();
		}

		public override dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuNodeType getNodeType() {
			// The level is its own node type, which satisfies the abstract getter in the base
			// class.
			return this;
		}

		[LineNumberTable(92)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.poly.api.types.PolyValueType getPolyValueType() {
			// Derived from getMemberValueType, so it follows the maximum-level rule above and any
			// override in a subclass, such as the text node's STRING.
			return dramevel.ip.bi.bics.poly.provider.type.MokuValueType.of(getMemberValueType()).getPolyValueType();
		}

		[LineNumberTable(99)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isCompatible(dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject other) {
			// Compatibility, default presentation and capability answers all come from the
			// hierarchy, so every level of one hierarchy gives the same answers.
			return base.getHierarchy().isCompatible(other);
		}

		[LineNumberTable(104)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.SelectionPresentationType getDefaultSelectorPresentation() {
			return base.getHierarchy().getDefaultSelectorPresentation();
		}

		[LineNumberTable(109)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool supports(dramevel.ip.bi.bics.dataaccess.provider.@base.CapabilityBase capability) {
			return base.getHierarchy().supports(capability);
		}

		[LineNumberTable(114)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual java.util.List getSupportedCapabilities() {
			return base.getHierarchy().getSupportedCapabilities();
		}

		[LineNumberTable(124)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderLiteralMember createPresentationLiteralMember() {
			// Built the same way as getMember but with a null name, and a new object is created on
			// each call.
			return new dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.literal.MokuDimensionMemberNodeLiteralUpgradable((dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension)base.getHierarchy().getDrillable(), base.getHierarchy(), null, this);
		}

		[LineNumberTable(129)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual java.util.List getMembers(java.util.List names) {
			// Casts the hierarchy to the member-access interface; if the hierarchy does not
			// implement it, this throws InvalidCastException. The level itself is not passed along
			// in this or the overloads below.
			return ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport)base.getHierarchy()).getMembers(names);
		}

		[LineNumberTable(134)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual java.util.List getMembers() {
			return ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport)base.getHierarchy()).getMembers();
		}

		[LineNumberTable(139)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual java.util.List getMembers(int maxMembers) {
			return ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport)base.getHierarchy()).getMembers(maxMembers);
		}

		[LineNumberTable(new byte[] { 104, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual java.util.List getMembers(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent selection) {
			// Must run before the hierarchy is called, so a literal single member has already been
			// replaced when the selection is evaluated.
			upscaleLiteralMemberSelection(selection);
			return ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport)base.getHierarchy()).getMembers(selection);
		}

		[LineNumberTable(new byte[] { 110, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual java.util.List getMembers(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent selection, int maxMembers) {
			// Runs the same upscaling step as the overload above, then passes the limit through
			// unchanged.
			upscaleLiteralMemberSelection(selection);
			return ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport)base.getHierarchy()).getMembers(selection, maxMembers);
		}

		[LineNumberTable(166)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual java.util.List getMembers(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection spaceRestriction, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent searchSelection) {
			// Unlike the two selection overloads above, neither selection is upscaled here; both
			// arguments reach the hierarchy as given.
			return ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport)base.getHierarchy()).getMembers(spaceRestriction, searchSelection);
		}

		[LineNumberTable(171)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual java.util.List getMembers(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection spaceRestriction, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent searchSelection, int maxMembers) {
			return ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport)base.getHierarchy()).getMembers(spaceRestriction, searchSelection, maxMembers);
		}

		[LineNumberTable(176)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSorting getMemberAccessSorting() {
			// The sorting and the selection-component factories below come straight from the
			// hierarchy.
			return base.getHierarchy().getMemberAccessSorting();
		}

		[LineNumberTable(181)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities getMemberAccessSelectionCapabilities() {
			return base.getHierarchy().getMemberAccessSelectionCapabilities();
		}

		[LineNumberTable(186)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent createSelectionComponent(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType componentType) {
			return base.getHierarchy().createSelectionComponent(componentType);
		}

		[LineNumberTable(191)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponentList createSelectionComponentList() {
			return base.getHierarchy().createSelectionComponentList();
		}

		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchy dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeType.getHierarchy() {
			// Implements the node-type interface's getHierarchy explicitly and returns the same
			// hierarchy as the inherited getter.
			return base.getHierarchy();
		}
	}
}
