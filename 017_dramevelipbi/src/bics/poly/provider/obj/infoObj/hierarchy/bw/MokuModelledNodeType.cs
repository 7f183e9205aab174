/*
 * Describes one node type of a modelled hierarchy and holds its id, its text and the hierarchy it
 * belongs to. Nearly every query is forwarded either to that hierarchy or to the hierarchy's
 * drillable object, so the node type adds little behaviour of its own. Looking up a member by name
 * builds a new upgradable literal node member bound to the drillable, the hierarchy and this node
 * type. The getMembers overloads that take one selection first rewrite that selection in place, so
 * a single literal member becomes such a node member before the hierarchy sees it. Presentation
 * lists from the drillable are cut down to key, display key and text presentations.
 */
using System;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.dataaccess.provider.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy;
using dramevel.ip.bi.bics.poly.provider.type;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.literal;
using dramevel.ip.bi.bics.poly.provider.feat.selection;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;
using dramevel.ip.bi.bics.poly.provider.obj.member.literal;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection;
using dramevel.ip.bi.bics.poly.provider.obj.member;

namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.bw
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] {
		"dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuNodeType",
		"dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvPresentationSupport"})]
	public partial class MokuModelledNodeType : global::java.lang.Object, IMokuNodeType, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy.IProviderQvNodeType, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvInfoObject, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject, dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMdInfoObject, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeType, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport, dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdMemberAccessSupport, dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvPresentationSupport, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationSupport, dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdPresentationSupport
	{
		// The owning hierarchy. The id is not consulted for any answer it gives, and a null value
		// makes every delegating method fail with a NullReferenceException.
		private dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.bw.MokuModelledHierarchy hierarchy;

		// Identifier that getId returns and that getName reuses as the name.
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::System.String id;

		// Descriptive text that is stored as given and returned by getText.
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::System.String text;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(64)]
		public virtual global::System.String getName()
		{
			// The name and the id are the same string, so code that keys on either one gets
			// identical values.
			return this.getId();
		}

		// Stores the three arguments as they are, without null checks or copies. The hierarchy
		// passed here becomes the target of all the delegating calls below.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			159, 178, 104, 103, 103, 103})]
		public MokuModelledNodeType(global::System.String id, global::System.String text, dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.bw.MokuModelledHierarchy hierarchy) : 
			base()
		{
			this.id = id;
			this.text = text;
			this.hierarchy = hierarchy;
		}

		// Returns the concrete hierarchy type; the explicit interface implementations at the end
		// of the class route their interface versions here.
		public virtual dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.bw.MokuModelledHierarchy getHierarchy()
		{
			return (dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.bw.MokuModelledHierarchy)hierarchy;
		}

		public virtual global::System.String getId()
		{
			return (global::System.String)id;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(91)]
		public virtual dramevel.ip.bi.@base.application.@base.ValueType getMemberValueType()
		{
			// The value type comes from the hierarchy's drillable rather than from the hierarchy,
			// so every node type in one hierarchy reports the same member value type.
			return (dramevel.ip.bi.@base.application.@base.ValueType)((dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.bw.MokuModelledHierarchy)this.getHierarchy()).getDrillable().getMemberValueType();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(123)]
		public virtual IProviderInfoObjectMember getMember(global::System.String name)
		{
			// Builds a new member on every call and does not check that the name exists, so two
			// lookups of one name give two distinct objects. The drillable must also be an
			// IMokuDimension, otherwise the cast throws.
			return (IProviderInfoObjectMember)new dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.literal.MokuDimensionMemberNodeLiteralUpgradable((dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension)(object)((dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.bw.MokuModelledHierarchy)this.getHierarchy()).getDrillable(), (dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy)this.getHierarchy(), name, (dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuNodeType)this);
		}

		// Replaces a literal single-member selection with a node member of this node type and
		// leaves every other component alone. For example, a MokuSingleMember holding a literal
		// named "A" ends up holding getMember("A").
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			97, 107, 103, 103, 107, 178})]
		public virtual void upscaleLiteralMemberSelection(IProviderComponent selection)
		{
			// A null selection, or any component other than MokuSingleMember, fails this test, so
			// the method does nothing for it.
			if((object)selection is dramevel.ip.bi.bics.poly.provider.feat.selection.MokuSingleMember)
			{
				global::dramevel.ip.bi.bics.poly.provider.feat.selection.MokuSingleMember singleMemberSelection = (dramevel.ip.bi.bics.poly.provider.feat.selection.MokuSingleMember)(object)selection;
				dramevel.ip.bi.bics.poly.provider.obj.member.IMokuFilterableMember member = singleMemberSelection.@get();
				// A member that is not literal stays as it is, so calling this again on an
				// upgraded selection changes nothing.
				if((object)member is dramevel.ip.bi.bics.poly.provider.obj.member.literal.IMokuLiteralMember)
				{
					// Mutates the caller's selection object, so the caller sees the node member
					// after the getMembers call returns too.
					singleMemberSelection.@set((IProviderInfoObjectMember)this.getMember((global::System.String)member.getName()));
				}
			}
		}

		// Builds a new list that keeps, in their original order, the presentations that supported
		// accepts. The input list is not modified, and an empty input gives an empty result.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;)Ljava/uti" +
			"l/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			160, 137, 102, 120, 108, 8, 232, 69})]
		private global::java.util.List filterSupportedPresentations(global::java.util.List presentations)
		{
			// A fresh list is used so that the drillable's own list is never altered by filtering.
			global::java.util.ArrayList supportedPresentations = new global::java.util.ArrayList();
			global::java.util.Iterator iterator = presentations.iterator();
			while(iterator.hasNext())
			{
				global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation = (global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation)(object)iterator.next();
				if(this.supported(presentation))
				{
					((global::java.util.List)supportedPresentations).add((object)presentation);
				}
			}
			return (global::java.util.List)supportedPresentations;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(261)]
		private bool supported(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
		{
			// Accepts KEY, DISPLAY_KEY and any presentation whose isTextPresentation is true, and
			// rejects all others. The two constants are compared by reference.
			if((object)presentation != (object)dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY && (object)presentation != (object)dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY && !((dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation)presentation).isTextPresentation())
			{
				return (bool)false;
			}
			return (bool)true;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(49)]
		public virtual bool haveMembersText()
		{
			// True exactly when the hierarchy offers a TEXT presentation; a null lookup result
			// means the members have no text.
			if(((dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.bw.MokuModelledHierarchy)this.getHierarchy()).getMokuPresentation(dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType.TEXT) != null)
			{
				return (bool)true;
			}
			return (bool)false;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(54)]
		public virtual global::System.String getBaseInfoObjectName()
		{
			// The base info object is the hierarchy's drillable, so this is the drillable's name
			// and not this node type's id.
			return (global::System.String)((dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.bw.MokuModelledHierarchy)this.getHierarchy()).getDrillable().getName();
		}

		public virtual bool hasAlternativeName()
		{
			// Always false, which is consistent with getAlternativeName below returning null.
			return (bool)false;
		}

		public virtual global::System.String getAlternativeName()
		{
			return (global::System.String)null;
		}

		public virtual global::System.String getText()
		{
			return (global::System.String)text;
		}

		public virtual bool isTechnicalNodeType()
		{
			// This node type never reports itself as technical.
			return (bool)false;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(96)]
		public virtual dramevel.ip.bi.bics.poly.api.types.PolyValueType getPolyValueType()
		{
			// Maps the member value type (see getMemberValueType) into its poly value type through
			// MokuValueType.of.
			return (dramevel.ip.bi.bics.poly.api.types.PolyValueType)((dramevel.ip.bi.bics.poly.provider.type.MokuValueType)dramevel.ip.bi.bics.poly.provider.type.MokuValueType.of((dramevel.ip.bi.@base.application.@base.ValueType)this.getMemberValueType())).getPolyValueType();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(103)]
		public virtual bool isCompatible(IProviderInfoObject other)
		{
			// Compatibility is judged entirely by the hierarchy, so all node types of one
			// hierarchy give the same answer for the same other object.
			return (bool)((dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.bw.MokuModelledHierarchy)this.getHierarchy()).isCompatible((IProviderInfoObject)other);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(108)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.SelectionPresentationType getDefaultSelectorPresentation()
		{
			// The default selector presentation belongs to the hierarchy, not to the individual
			// node type.
			return (global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.SelectionPresentationType)((dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.bw.MokuModelledHierarchy)this.getHierarchy()).getDefaultSelectorPresentation();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(113)]
		public virtual bool supports(global::dramevel.ip.bi.bics.dataaccess.provider.@base.CapabilityBase capability)
		{
			// Capability checks are forwarded unchanged, so this node type supports exactly what
			// its hierarchy supports.
			return (bool)((dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.bw.MokuModelledHierarchy)this.getHierarchy()).supports((dramevel.ip.bi.bics.dataaccess.provider.@base.CapabilityBase)capability);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(118)]
		public virtual global::java.util.List getSupportedCapabilities()
		{
			// Returns the hierarchy's list, which is consistent with supports above.
			return (global::java.util.List)((dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.bw.MokuModelledHierarchy)this.getHierarchy()).getSupportedCapabilities();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(128)]
		public virtual IProviderLiteralMember createPresentationLiteralMember()
		{
			dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.bw.MokuModelledHierarchy hierarchy = (dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.bw.MokuModelledHierarchy)this.getHierarchy();
			// Built the same way as getMember, but with a null name, so the member is bound to
			// this node type without naming a particular member.
			IProviderLiteralMember presentationLiteralMember = (IProviderLiteralMember)new dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.literal.MokuDimensionMemberNodeLiteralUpgradable((dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension)(object)hierarchy.getDrillable(), (dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy)hierarchy, (global::System.String)null, (dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuNodeType)this);
			return (IProviderLiteralMember)presentationLiteralMember;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(133)]
		public virtual global::java.util.List getMembers(global::java.util.List names)
		{
			// The named, unrestricted and size-limited lookups below go straight to the hierarchy
			// without rewriting anything.
			return (global::java.util.List)((dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.bw.MokuModelledHierarchy)this.getHierarchy()).getMembers((global::java.util.List)names);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(138)]
		public virtual global::java.util.List getMembers()
		{
			return (global::java.util.List)((dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.bw.MokuModelledHierarchy)this.getHierarchy()).getMembers();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(143)]
		public virtual global::java.util.List getMembers(int maxMembers)
		{
			return (global::java.util.List)((dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.bw.MokuModelledHierarchy)this.getHierarchy()).getMembers((int)maxMembers);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			108, 103})]
		public virtual global::java.util.List getMembers(IProviderComponent selection)
		{
			// Upgrades the selection before forwarding; if these two steps were swapped, the
			// hierarchy would receive the literal member instead of the node member.
			this.upscaleLiteralMemberSelection((IProviderComponent)selection);
			return (global::java.util.List)((dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.bw.MokuModelledHierarchy)this.getHierarchy()).getMembers((IProviderComponent)selection);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			114, 103})]
		public virtual global::java.util.List getMembers(IProviderComponent selection, int maxMembers)
		{
			// Same order as the overload above, with the maximum member count passed on unchanged.
			this.upscaleLiteralMemberSelection((IProviderComponent)selection);
			return (global::java.util.List)((dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.bw.MokuModelledHierarchy)this.getHierarchy()).getMembers((IProviderComponent)selection, (int)maxMembers);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(170)]
		public virtual global::java.util.List getMembers(IProviderSelection spaceRestriction, IProviderComponent searchSelection)
		{
			// Unlike the single-selection overloads, this one and the next do not upgrade the
			// search selection, so a literal member in it reaches the hierarchy as it is.
			return (global::java.util.List)((dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.bw.MokuModelledHierarchy)this.getHierarchy()).getMembers((IProviderSelection)spaceRestriction, (IProviderComponent)searchSelection);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(175)]
		public virtual global::java.util.List getMembers(IProviderSelection spaceRestriction, IProviderComponent searchSelection, int maxMembers)
		{
			return (global::java.util.List)((dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.bw.MokuModelledHierarchy)this.getHierarchy()).getMembers((IProviderSelection)spaceRestriction, (IProviderComponent)searchSelection, (int)maxMembers);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(180)]
		public virtual IProviderSorting getMemberAccessSorting()
		{
			// Sorting, selection capabilities and selection component creation all come from the
			// hierarchy, so components created here are the hierarchy's own.
			return (IProviderSorting)((dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.bw.MokuModelledHierarchy)this.getHierarchy()).getMemberAccessSorting();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(185)]
		public virtual IProviderSelectionCapabilities getMemberAccessSelectionCapabilities()
		{
			return (IProviderSelectionCapabilities)((dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.bw.MokuModelledHierarchy)this.getHierarchy()).getMemberAccessSelectionCapabilities();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(190)]
		public virtual IProviderComponent createSelectionComponent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType componentType)
		{
			return (IProviderComponent)((dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.bw.MokuModelledHierarchy)this.getHierarchy()).createSelectionComponent((dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType)componentType);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(195)]
		public virtual IProviderComponentList createSelectionComponentList()
		{
			return (IProviderComponentList)((dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.bw.MokuModelledHierarchy)this.getHierarchy()).createSelectionComponentList();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
		[global::IKVM.Attributes.LineNumberTableAttribute(202)]
		public virtual global::java.util.List getMemberAccessPresentations()
		{
			// Asks the drillable for its member access presentations and then applies the key,
			// display key and text filter to them.
			global::java.util.List memberAccessPresentations = (global::java.util.List)((dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.bw.MokuModelledHierarchy)this.getHierarchy()).getDrillable().getMemberAccessPresentations();
			global::java.util.List filteredList = (global::java.util.List)this.filterSupportedPresentations((global::java.util.List)memberAccessPresentations);
			return (global::java.util.List)filteredList;
		}

		// Forwards to the drillable, which must implement IProviderPresentationSupport or the cast
		// throws. Presentations are not filtered here.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/Collection<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;)V")]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			160, 93, 113})]
		public virtual void retrievePresentations(global::java.util.Collection presentations)
		{
			((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationSupport)((dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.bw.MokuModelledHierarchy)this.getHierarchy()).getDrillable()).retrievePresentations((global::java.util.Collection)presentations);
		}

		// Same as the overload above, but restricted to the given members.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/Collection<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;Ljava/u" +
			"til/Collection<+Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderIn" +
			"foObjectMember;>;)V")]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			160, 98, 114})]
		public virtual void retrievePresentations(global::java.util.Collection presentations, global::java.util.Collection members)
		{
			((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationSupport)((dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.bw.MokuModelledHierarchy)this.getHierarchy()).getDrillable()).retrievePresentations((global::java.util.Collection)presentations, (global::java.util.Collection)members);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
		[global::IKVM.Attributes.LineNumberTableAttribute(217)]
		public virtual global::java.util.List getPresentations()
		{
			// Filtered the same way as the member access presentations, so both lists can only
			// contain key, display key or text presentations.
			return (global::java.util.List)this.filterSupportedPresentations((global::java.util.List)((dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.bw.MokuModelledHierarchy)this.getHierarchy()).getDrillable().getPresentations());
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(222)]
		public virtual int getPresentationLength(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
		{
			// Asks the drillable for the length without checking whether this node type supports
			// the presentation.
			return (int)((dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.bw.MokuModelledHierarchy)this.getHierarchy()).getDrillable().getPresentationLength((dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation)presentation);
		}

		public virtual bool isCompound()
		{
			// This node type is never compound.
			return (bool)false;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(232)]
		public virtual bool isDocumentRelevant()
		{
			// Document relevance is decided by the drillable.
			return (bool)((dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.bw.MokuModelledHierarchy)this.getHierarchy()).getDrillable().isDocumentRelevant();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			160, 123, 113, 139, 130, 104, 139, 140})]
		public virtual global::java.util.List getResultSetPresentations()
		{
			// Unlike getPresentations, this method adds a TEXT fallback when filtering leaves
			// nothing.
			global::java.util.List resultSetPresentations = (global::java.util.List)((dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.bw.MokuModelledHierarchy)this.getHierarchy()).getDrillable().getResultSetPresentations();
			if(resultSetPresentations.isEmpty())
			{
				// An empty drillable list is handed back as the same object with no fallback
				// added, so "none requested" stays empty.
				return (global::java.util.List)resultSetPresentations;
			}
			global::java.util.List filteredList = (global::java.util.List)this.filterSupportedPresentations((global::java.util.List)resultSetPresentations);
			if(filteredList.isEmpty())
			{
				// A non-empty list with no supported entries becomes [TEXT]. For example, [KEY]
				// stays [KEY], while a list holding only presentations that are neither key,
				// display key nor text comes back as [TEXT].
				filteredList.add((object)dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT);
			}
			return (global::java.util.List)filteredList;
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchy dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeType.getHierarchy()
		{
			// The explicit interface versions return the same hierarchy object as the public
			// getHierarchy.
			return (global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchy)this.getHierarchy();
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		IMokuHierarchy IMokuNodeType.getHierarchy()
		{
			return (IMokuHierarchy)this.getHierarchy();
		}
	}
}
