/*
 * Wraps a provider node type (IProviderDtNodeType) as a DtAttributeContainer bound to one
 * DtHierarchy, so that members and identifiers are resolved in the context of that hierarchy. When
 * a member object is needed, createMember picks a DtNode, a DtLiteralMember or a DtNodeTypeMember
 * according to the provider member's type. Lookups by provider member first ask the hierarchy's
 * characteristic and only then fall back to this container. Lookups by identifier fall back to
 * matching this node type's name inside a three- or four-part identifier. Most of the remaining
 * members forward unchanged to DtAttributeContainer.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.hierarchy
{
	/// <summary>
	/// Exposes IDtNodeType on top of DtAttributeContainer. The only state added here is the
	/// hierarchy reference; everything else about members, presentations and access modes comes
	/// from the base.
	/// </summary>
	[global::IKVM.Attributes.SignatureAttribute("Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/designtime/model/DtAttributeContainer<Lcom" +
	                                            "/sap/ip/bi/bics/dataaccess/provider/designtime/hierarchy/IProviderDtNodeType;>;Lco" +
	                                            "m/sap/ip/bi/bics/dataaccess/consumer/designtime/model/hierarchy/IDtNodeType;")]
	[global::IKVM.Attributes.ImplementsAttribute(new string[] {
		"dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy.IDtNodeType"})]
	public class DtNodeType : global::dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.DtAttributeContainer, global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy.IDtNodeType, global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtAttributeContainer, global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObject, global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMemberAccessor, global::dramevel.ip.bi.@base.application.@base.IObject, global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.IDtObjectWithCapabilities
	{
		// This is the owning hierarchy, and in this class it is assigned only in the constructor.
		// createMember passes it to every DtNode it builds, and getMember reads its
		// characteristic, so it must be non-null before members are created or looked up.
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.hierarchy.DtHierarchy hierarchy;
		
		// Overrides the base member factory and chooses the wrapper type from the provider
		// member's type.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			4, 112, 116, 112, 143})]
		override protected internal global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember createMember(global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember providerMember)
		{
			// Node types are tested first, so any type for which isNode() holds becomes a DtNode,
			// even if a later check would also match it.
			if (providerMember.getType().isNode())
			{
				// A DtNode receives the hierarchy rather than this container. If providerMember
				// does not implement IProviderDtNode, the cast throws InvalidCastException.
				return new dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.hierarchy.DtNode(this.hierarchy, (global::dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtNode) providerMember);
			}
			// This is an identity comparison with the shared LITERAL_MEMBER constant, not a call
			// to Equals, so only that exact instance takes this branch.
			if ((object) providerMember.getType() == (object) dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.LITERAL_MEMBER)
			{
				return new dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.DtLiteralMember(this, (global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtLiteralMember) providerMember);
			}
			// Any member that is neither a node nor a literal is treated as a characteristic
			// member. A provider member that does not implement IProviderDtCharacteristicMember
			// makes this cast throw InvalidCastException.
			return new dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.hierarchy.DtNodeTypeMember(this, (global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtCharacteristicMember) providerMember);
		}
		
		// Resolves a provider member to its wrapper. A member already held by the hierarchy's
		// characteristic is returned from there, ahead of this container's own lookup.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			159, 182, 102, 162, 146, 102, 130})]
		override public global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember getMember(global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember providerMember)
		{
			// A null input returns null before the hierarchy is touched, so a null argument never
			// reaches lookupMember.
			if (providerMember == null)
			{
				return null;
			}
			global::dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.DtCharacteristicMember dtCharacteristicMember = this.hierarchy.getCharacteristic().lookupMember(providerMember);
			// A non-null result from the characteristic ends the search here. Only when it returns
			// null does the base container's lookup run.
			if ((object) dtCharacteristicMember != null)
			{
				return dtCharacteristicMember;
			}
			return base.getMember(providerMember);
		}

		// This lookup by name is what the fallback in getMemberByIdentifier calls. Because it
		// forwards unchanged, any change to how the base resolves names also changes that
		// fallback.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::IKVM.Attributes.LineNumberTableAttribute(1)]
		override public global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember getMember(string memberName)
		{
			return base.getMember(memberName);
		}
		
		// The base is initialised with the cube and the provider node type before hierarchy is
		// stored. If the base constructor calls an override that reads hierarchy, that override
		// sees null.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			159, 166, 106, 103})]
		internal DtNodeType(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.cube.DtCube cube, global::dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtNodeType providerDtNodeType, dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.hierarchy.DtHierarchy hierarchy) : base(cube, providerDtNodeType)
		{
			this.hierarchy = hierarchy;
		}
		
		// Returns the concrete DtHierarchy. The IDtNodeType view reaches this method through
		// getHierarchyInternal, so overriding it changes both results.
		virtual public dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.hierarchy.DtHierarchy getHierarchy()
		{
			return this.hierarchy;
		}
		
		// The answer comes entirely from the provider object. The cast throws InvalidCastException
		// if providerObject is not an IProviderDtNodeType.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(35)]
		virtual public bool isTechnicalNodeType()
		{
			return ((global::dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtNodeType) providerObject).isTechnicalNodeType();
		}

		// Tries the base identifier lookup first. Only when that returns null for a node member
		// type does it look for this node type's name among the components: at index 2 when there
		// are four components (member name at index 3), or at index 1 when there are three (member
		// name at index 2). For example, components {"A","B","T","N"} on a node type named "T"
		// return getMember("N").
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			14, 137, 121, 115, 140, 121, 115, 172})]
		override public global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember getMemberByIdentifier(global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType memberType, string[] components)
		{
			global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember memberByIdentifier = base.getMemberByIdentifier(memberType, components);
			// When there are four components but index 2 holds a different name, the
			// three-component branch is never tried and null is returned. The names are compared
			// with case-sensitive Equals.
			if (memberByIdentifier == null && memberType.isNode() && components.Length == 4)
			{
				if (getName().Equals(components[2]))
				{
					return getMember(components[3]);
				}
			}
			else if (memberByIdentifier == null && memberType.isNode() && components.Length == 3 && getName().Equals(components[1]))
			{
				// The three-component form has the node type name at index 1 and the member name
				// at index 2. For example, {"A","T","N"} on a node type named "T" returns
				// getMember("N").
				return getMember(components[2]);
			}
			// This is the base result, or null when no fallback matched.
			return memberByIdentifier;
		}

		// Hidden from IDE completion, but still a virtual override, so callers that hold a
		// DtAttributeContainer reference reach it. It adds nothing to the base lookup by name and
		// presentation.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(1)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		override public global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember getMember(string memberName, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
		{
			return base.getMember(memberName, presentation);
		}

		// Returns whatever list the base holds; nothing here filters it by node type.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[global::IKVM.Attributes.LineNumberTableAttribute(1)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		override public global::dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableListBase getMemberAccessPresentations()
		{
			return base.getMemberAccessPresentations();
		}

		// A node type reports exactly the base container's access modes; nothing here narrows the
		// list.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[global::IKVM.Attributes.LineNumberTableAttribute(1)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		override public global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getSupportedMemberAccessModes()
		{
			return base.getSupportedMemberAccessModes();
		}

		// Returns the base name unchanged. getMemberByIdentifier compares components against
		// getName(), not against this value.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(1)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		override public string getBaseInfoObjectName()
		{
			return base.getBaseInfoObjectName();
		}

		// This class stores no application reference of its own, so the answer is whatever the
		// base holds.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[global::IKVM.Attributes.LineNumberTableAttribute(1)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		override public global::dramevel.ip.bi.@base.application.IApplicationBase getApplication()
		{
			return base.getApplication();
		}

		// The base builds selection components from the provider component unchanged. Unlike
		// createMember, there is no node-specific branching here.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[global::IKVM.Attributes.LineNumberTableAttribute(1)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		override public global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponent createSelectionComponent(global::dramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtComponent ipdc)
		{
			return base.createSelectionComponent(ipdc);
		}

		// Same as the overload above, but keyed by component type instead of by provider
		// component.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		override public global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponent createSelectionComponent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType sct)
		{
			return base.createSelectionComponent(sct);
		}

		// Capability checks are answered entirely by the base; isTechnicalNodeType is not
		// consulted.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(1)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		override public bool supports(global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.DesignTime.DesignTimeCapability dtdtc)
		{
			return base.supports(dtdtc);
		}

		// The presentation list comes straight from the base container.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[global::IKVM.Attributes.LineNumberTableAttribute(1)]
		override public java.util.List getPresentations()
		{
			return base.getPresentations();
		}

		// The selection capabilities for member access are the base's, with no node-type
		// adjustment.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		override public DtSelectionCapabilities getMemberAccessSelectionCapabilities()
		{
			return base.getMemberAccessSelectionCapabilities();
		}

		// This overload and the four getMembers overloads after it all forward their arguments to
		// the base. None of them applies the hierarchy-first lookup that getMember uses for
		// provider members.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(1)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		override public global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getMembers(dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponent idc, int predefinedComponentNo)
		{
			return base.getMembers(idc, predefinedComponentNo);
		}

		// Member list for a selector list, taken from the base unchanged.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[global::IKVM.Attributes.LineNumberTableAttribute(1)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		override public global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getMembers(java.util.List selector)
		{
			return base.getMembers(selector);
		}

		// Member list for a selection component, taken from the base unchanged.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[global::IKVM.Attributes.LineNumberTableAttribute(1)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		override public global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getMembers(dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponent idc)
		{
			return base.getMembers(idc);
		}

		// Member list for a predefined component number, taken from the base unchanged.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(1)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		override public global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getMembers(int predefinedComponentNo)
		{
			return base.getMembers(predefinedComponentNo);
		}

		// Returns the complete member list as the base builds it. Members created through
		// createMember appear here only if the base includes them.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::IKVM.Attributes.LineNumberTableAttribute(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		override public global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getMembers()
		{
			return base.getMembers();
		}

		// The value type of members is decided by the base.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(1)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		override public global::dramevel.ip.bi.@base.application.@base.ValueType getMemberValueType()
		{
			return base.getMemberValueType();
		}

		// Visible to Java under the name getHierarchy, with return type IDtHierarchy. It calls the
		// virtual getHierarchy, so an override there is honoured when IDtNodeType.getHierarchy is
		// used.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[global::IKVM.Attributes.NameSigAttribute("getHierarchy", "()Ldramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy.IDtHierarchy;")]
		[global::IKVM.Attributes.LineNumberTableAttribute(1)]
		virtual public global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy.IDtHierarchy getHierarchyInternal()
		{
			return this.getHierarchy();
		}

		// The single-string form goes straight to the base. The name-matching fallback exists only
		// in the overload that takes a MemberType and components.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(1)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		override public global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember getMemberByIdentifier(string memberIdentifier)
		{
			return base.getMemberByIdentifier(memberIdentifier);
		}

		// Visible to Java as toString; the text comes from the base.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::IKVM.Attributes.NameSigAttribute("toString", "()Ljava.lang.String;")]
		[global::IKVM.Attributes.LineNumberTableAttribute(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		override public string ToString()
		{
			return base.ToString();
		}

		// Key casing rules belong to the base. The name match in getMemberByIdentifier uses plain
		// Equals, so this casing is not applied there.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::IKVM.Attributes.LineNumberTableAttribute(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		override public string applyMemberKeyCasing(string memberKey)
		{
			return base.applyMemberKeyCasing(memberKey);
		}

		// The default access mode is the base's, not one chosen for node types.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(1)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		override public dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode getDefaultMemberAccessMode()
		{
			return base.getDefaultMemberAccessMode();
		}

		// Builds the input string for a member through the base. Members that came from the
		// hierarchy's characteristic are passed through the same way.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[global::IKVM.Attributes.LineNumberTableAttribute(1)]
		override public string getInputStringForMember(dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember idiom)
		{
			return base.getInputStringForMember(idiom);
		}

		// Reads back whatever mode the base stored, including one set through setMemberAccessMode.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[global::IKVM.Attributes.LineNumberTableAttribute(1)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		override public dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode getMemberAccessMode()
		{
			return base.getMemberAccessMode();
		}

		// The sorting used for member access is the base's.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::IKVM.Attributes.LineNumberTableAttribute(1)]
		override public DtSorting getMemberAccessSorting()
		{
			return base.getMemberAccessSorting();
		}

		// Narrows the base result to DtSorting. A null result passes through the cast, but any
		// other IDtSorting implementation throws InvalidCastException.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::IKVM.Attributes.LineNumberTableAttribute(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		override public dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtSorting getRuntimeSorting()
		{
			return (global::dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.DtSorting)base.getRuntimeSorting();
		}

		// Whether access modes are supported is answered by the base alone.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[global::IKVM.Attributes.LineNumberTableAttribute(1)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		override public bool supportsMemberAccessModes()
		{
			return base.supportsMemberAccessModes();
		}

		// The mode is stored by the base. This class keeps no copy, so getMemberAccessMode sees
		// the change.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[global::IKVM.Attributes.LineNumberTableAttribute(1)]
		override public void setMemberAccessMode(dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode imam)
		{
			base.setMemberAccessMode(imam);
		}

		// Runtime presentations come from the base unchanged.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		override public java.util.List getRuntimePresentations()
		{
			return base.getRuntimePresentations();
		}

		// Whether this node type counts as compound is the base's decision.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[global::IKVM.Attributes.LineNumberTableAttribute(1)]
		override public bool isCompound()
		{
			return base.isCompound();
		}

		// Returns the base's cube; this class keeps no separate copy.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::IKVM.Attributes.LineNumberTableAttribute(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		override public global::dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.cube.DtCube getCube()
		{
			return base.getCube();
		}

		// Creates the presentation literal member through the base. No hierarchy is attached here,
		// unlike the DtNode creation in createMember.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		override public dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.DtLiteralMember createPresentationLiteralMember()
		{
			return base.createPresentationLiteralMember();
		}

		// The capability list is the base's and is not extended for node types.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[global::IKVM.Attributes.LineNumberTableAttribute(1)]
		override public java.util.List getCapabilities()
		{
			return base.getCapabilities();
		}

		// This is the interface route to the hierarchy: it goes through getHierarchyInternal and
		// then the virtual getHierarchy.
		[global::IKVM.Attributes.HideFromJavaAttribute]
		global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy.IDtHierarchy dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy.IDtNodeType.getHierarchy()
		{
			return this.getHierarchyInternal();
		}

		// Satisfies the interface by calling this class's getMemberAccessAttributes, which comes
		// from the base.
		[global::IKVM.Attributes.HideFromJavaAttribute]
		global::dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtAttributeContainer.getMemberAccessAttributes()
		{
			return this.getMemberAccessAttributes();
		}
	}
}
