/*
 * Presents a characteristic as a hierarchy node type by forwarding calls. Identity and text
 * queries go straight to the wrapped characteristic. Presentation, member access, capability and
 * business-object-context calls go to that same object seen through the optional interfaces it
 * implements. The constructor is the only place those views are set, and each view stays null when
 * the characteristic lacks that interface. The hierarchy is kept apart from the characteristic and
 * returned unchanged, and the node type reports itself as non-technical.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy
{
	using CapabilityBase = dramevel.ip.bi.bics.dataaccess.provider.@base.CapabilityBase;
	using IProviderCapabilities = dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability;
	using IProviderMdBusinessObjectContext = dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdBusinessObjectContext;
	using IProviderMdBusinessObjectContextSupport = dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdBusinessObjectContextSupport;
	using IProviderMdInfoObject = dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMdInfoObject;
	using IProviderMdMemberAccessSupport = dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdMemberAccessSupport;
	using IProviderMdPresentationSupport = dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdPresentationSupport;
	using Presentation = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation;
	using SelectionPresentationType = dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.SelectionPresentationType;
	using ComponentType = dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType;
	using IProviderInfoObject = dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject;
	using IProviderCharacteristic = dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic;
	using IProviderInfoObjectMember = dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember;
	using IProviderLiteralMember = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderLiteralMember;
	using IProviderMemberAccessSupport = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport;
	using IProviderPresentationSupport = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationSupport;
	using IProviderNodeType = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeType;
	using IProviderHierarchy = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchy;
	using IProviderSelection = dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection;
	using IProviderComponent = dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent;
	using IProviderComponentList = dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponentList;
	using IProviderSelectionCapabilities = dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities;
	using IProviderSorting = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSorting;
	using ValueType = dramevel.ip.bi.@base.application.@base.ValueType;
	using IObject = dramevel.ip.bi.@base.application.@base.IObject;
	using List = java.util.List;
	using Collection = java.util.Collection;

	/// <summary>
	/// <para>Wrapper for <code>IProviderNodeType</code>.</para>
	/// </summary>
	/// <remarks>
	/// <para>Wrapper for <code>IProviderNodeType</code>.</para>
	/// </remarks>
	public class ProviderNodeTypeWrapper : java.lang.Object, IProviderNodeType, IProviderPresentationSupport, IProviderMemberAccessSupport, IProviderMdBusinessObjectContextSupport
	{
		/// <summary>
		/// Target of the direct delegations such as name, text and value type; no null check guards
		/// it, so a null characteristic makes those calls throw NullReferenceException.
		/// </summary>
		private IProviderCharacteristic characteristic;
		/// <summary>
		/// The same object as characteristic when it implements presentation support, otherwise
		/// null; every presentation call below dereferences it without a check.
		/// </summary>
		private IProviderPresentationSupport presentationSupport;
		/// <summary>
		/// The same object as characteristic when it implements member access support, otherwise
		/// null; member lookups, selection-component factories and capability queries all go
		/// through it.
		/// </summary>
		private IProviderMemberAccessSupport memberAccessSupport;
		/// <summary>
		/// The same object as characteristic when it implements business object context support,
		/// otherwise null; only getBusinessObjectContext reads it.
		/// </summary>
		private IProviderMdBusinessObjectContextSupport businessObjectContextSupport;
		/// <summary>
		/// Held only to be handed back by getHierarchy; no method of this class reads it for
		/// anything else.
		/// </summary>
		private IProviderHierarchy hierarchy;

		/// <summary>
		/// Internal, so only code in the same assembly can build a wrapper; the three support
		/// fields are fixed here and never reassigned afterwards.
		/// </summary>
		internal ProviderNodeTypeWrapper(IProviderCharacteristic characteristic, IProviderHierarchy hierarchy) : base()
		{
			this.characteristic = characteristic;
			// Each optional interface is tested on its own, so a characteristic implementing two
			// of the three gets two non-null views and one null view, and callers must keep to the
			// interfaces it really has.
			if (characteristic is IProviderPresentationSupport)
			{
				presentationSupport = (IProviderPresentationSupport)characteristic;
			}
			// Without this test and cast, every member access method would dereference a null
			// field even for characteristics that support member access.
			if (characteristic is IProviderMemberAccessSupport)
			{
				memberAccessSupport = (IProviderMemberAccessSupport)characteristic;
			}
			// The business object context view is set independently of the other two views.
			if (characteristic is IProviderMdBusinessObjectContextSupport)
			{
				businessObjectContextSupport = (IProviderMdBusinessObjectContextSupport)characteristic;
			}
			// Stored after the interface views; the hierarchy is never checked against the
			// characteristic.
			this.hierarchy = hierarchy;
		}

		/// <unknown><seealso cref="IProviderNodeType.getHierarchy()"/></unknown>
		public virtual IProviderHierarchy getHierarchy()
		{
			// Returns the hierarchy given at construction, not one looked up from the
			// characteristic.
			return this.hierarchy;
		}

		/// <unknown><seealso cref="IProviderNodeType.isTechnicalNodeType()"/></unknown>
		public virtual bool isTechnicalNodeType()
		{
			// A constant: wrapped characteristics are never reported as technical node types,
			// whatever the characteristic or hierarchy is.
			return false;
		}

		/// <unknown><seealso cref="IProviderNodeType.getMemberValueType()"/></unknown>
		public virtual ValueType getMemberValueType()
		{
			// Straight delegation, so the value type of node members equals that of the
			// characteristic's own members.
			return characteristic.getMemberValueType();
		}

		/// <unknown><seealso cref="IProviderNodeType.haveMembersText()"/></unknown>
		public virtual bool haveMembersText()
		{
			return characteristic.haveMembersText();
		}

		/// <unknown><seealso cref="IProviderInfoObject.getBaseInfoObjectName()"/></unknown>
		public virtual string getBaseInfoObjectName()
		{
			return characteristic.getBaseInfoObjectName();
		}

		/// <unknown><seealso cref="IProviderMdInfoObject.getName()"/></unknown>
		public virtual string getName()
		{
			// The name, alternative name and text of the node type are those of the
			// characteristic, so two wrappers around the same characteristic give the same
			// identity strings.
			return characteristic.getName();
		}

		/// <unknown><seealso cref="IProviderMdInfoObject.hasAlternativeName()"/></unknown>
		public virtual bool hasAlternativeName()
		{
			return characteristic.hasAlternativeName();
		}

		/// <unknown><seealso cref="IProviderMdInfoObject.getAlternativeName()"/></unknown>
		public virtual string getAlternativeName()
		{
			return characteristic.getAlternativeName();
		}

		/// <unknown><seealso cref="IProviderMdInfoObject.getText()"/></unknown>
		public virtual string getText()
		{
			return characteristic.getText();
		}

		/// <unknown><seealso cref="IProviderMemberAccessSupport.getMemberAccessPresentations()"/></unknown>
		public virtual List getMemberAccessPresentations()
		{
			// Routed through the presentation support view rather than the member access view, so
			// this needs the characteristic to implement presentation support.
			return presentationSupport.getMemberAccessPresentations();
		}

		/// <unknown><seealso cref="IProviderPresentationSupport.retrievePresentations(Collection)"/></unknown>
		public virtual void retrievePresentations(Collection presentations)
		{
			// The given collection is passed through unchanged; whatever the characteristic does
			// with it is what the caller gets.
			presentationSupport.retrievePresentations(presentations);
		}

		/// <unknown><seealso cref="IProviderPresentationSupport.retrievePresentations(Collection, Collection)"/></unknown>
		public virtual void retrievePresentations(Collection presentations, Collection members)
		{
			// Same routing as the single-argument overload, with the member collection also
			// forwarded untouched.
			presentationSupport.retrievePresentations(presentations, members);
		}

		/// <unknown><seealso cref="IProviderMdPresentationSupport.getPresentations()"/></unknown>
		public virtual List getPresentations()
		{
			return presentationSupport.getPresentations();
		}

		/// <unknown><seealso cref="IProviderMdPresentationSupport.isCompound()"/></unknown>
		public virtual bool isCompound()
		{
			return presentationSupport.isCompound();
		}

		/// <unknown><seealso cref="IProviderMdPresentationSupport.isDocumentRelevant()"/></unknown>
		public virtual bool isDocumentRelevant()
		{
			return presentationSupport.isDocumentRelevant();
		}

		/// <unknown><seealso cref="IProviderMemberAccessSupport.getMember(string)"/></unknown>
		public virtual IProviderInfoObjectMember getMember(string name)
		{
			// Lookup by name goes to the characteristic's member access support, so the returned
			// member belongs to the characteristic, not to a node-specific set.
			return memberAccessSupport.getMember(name);
		}

		/// <unknown><seealso cref="IProviderMemberAccessSupport.getMembers(List)"/></unknown>
		public virtual List getMembers(List names)
		{
			// Each getMembers overload maps one-to-one onto the overload of the same shape in
			// member access support; the wrapper adds no filtering or limits.
			return memberAccessSupport.getMembers(names);
		}

		/// <unknown><seealso cref="IProviderMemberAccessSupport.getMembers()"/></unknown>
		public virtual List getMembers()
		{
			return memberAccessSupport.getMembers();
		}

		/// <unknown><seealso cref="IProviderMemberAccessSupport.getMembers(int)"/></unknown>
		public virtual List getMembers(int maxMembers)
		{
			// The maxMembers limit is passed on as is; the wrapper neither checks nor adjusts its
			// value.
			return memberAccessSupport.getMembers(maxMembers);
		}

		/// <unknown><seealso cref="IProviderMemberAccessSupport.getMembers(IProviderComponent)"/></unknown>
		public virtual List getMembers(IProviderComponent selection)
		{
			return memberAccessSupport.getMembers(selection);
		}

		/// <unknown><seealso cref="IProviderMemberAccessSupport.getMembers(IProviderComponent, int)"/></unknown>
		public virtual List getMembers(IProviderComponent selection, int maxMembers)
		{
			return memberAccessSupport.getMembers(selection, maxMembers);
		}

		/// <unknown><seealso cref="IProviderMemberAccessSupport.getMembers(IProviderSelection, IProviderComponent)"/></unknown>
		public virtual List getMembers(IProviderSelection spaceRestriction, IProviderComponent searchSelection)
		{
			// The space restriction and search selection are forwarded together in the same order,
			// so the meaning of each argument is the characteristic's.
			return memberAccessSupport.getMembers(spaceRestriction, searchSelection);
		}

		/// <unknown><seealso cref="IProviderMemberAccessSupport.getMembers(IProviderSelection, IProviderComponent, int)"/></unknown>
		public virtual List getMembers(IProviderSelection spaceRestriction, IProviderComponent searchSelection, int maxMembers)
		{
			return memberAccessSupport.getMembers(spaceRestriction, searchSelection, maxMembers);
		}

		/// <unknown><seealso cref="IProviderMemberAccessSupport.getMemberAccessSorting()"/></unknown>
		public virtual IProviderSorting getMemberAccessSorting()
		{
			return memberAccessSupport.getMemberAccessSorting();
		}

		/// <unknown><seealso cref="IProviderMemberAccessSupport.getMemberAccessSelectionCapabilities()"/></unknown>
		public virtual IProviderSelectionCapabilities getMemberAccessSelectionCapabilities()
		{
			return memberAccessSupport.getMemberAccessSelectionCapabilities();
		}

		/// <unknown><seealso cref="IProviderMemberAccessSupport.createSelectionComponent(ComponentType)"/></unknown>
		public virtual IProviderComponent createSelectionComponent(ComponentType componentType)
		{
			// Selection components are created by the characteristic, so they are the
			// characteristic's own components, not ones made for the hierarchy.
			return memberAccessSupport.createSelectionComponent(componentType);
		}

		/// <unknown><seealso cref="IProviderMemberAccessSupport.createSelectionComponentList()"/></unknown>
		public virtual IProviderComponentList createSelectionComponentList()
		{
			return memberAccessSupport.createSelectionComponentList();
		}

		/// <unknown><seealso cref="IProviderMemberAccessSupport.createPresentationLiteralMember()"/></unknown>
		public virtual IProviderLiteralMember createPresentationLiteralMember()
		{
			// Literal members are made by the member access support view as well, not by the
			// presentation support view.
			return memberAccessSupport.createPresentationLiteralMember();
		}

		/// <unknown><seealso cref="IProviderMemberAccessSupport.isCompatible(IProviderInfoObject)"/></unknown>
		public virtual bool isCompatible(IProviderInfoObject other)
		{
			return memberAccessSupport.isCompatible(other);
		}

		/// <unknown><seealso cref="IProviderMemberAccessSupport.getDefaultSelectorPresentation()"/></unknown>
		public virtual SelectionPresentationType getDefaultSelectorPresentation()
		{
			return memberAccessSupport.getDefaultSelectorPresentation();
		}

		/// <unknown><seealso cref="IProviderCapabilities.supports(CapabilityBase)"/></unknown>
		public virtual bool supports(CapabilityBase capability)
		{
			// Capability queries go through the member access support view, so a characteristic
			// that lacks member access support cannot answer them through this wrapper.
			return memberAccessSupport.supports(capability);
		}

		/// <unknown><seealso cref="IProviderCapabilities.getSupportedCapabilities()"/></unknown>
		public virtual List getSupportedCapabilities()
		{
			return memberAccessSupport.getSupportedCapabilities();
		}

		/// <unknown><seealso cref="IProviderMdBusinessObjectContextSupport.getBusinessObjectContext()"/></unknown>
		public virtual IProviderMdBusinessObjectContext getBusinessObjectContext()
		{
			// The only use of the business object context view; it throws NullReferenceException
			// when the characteristic does not provide that support.
			return businessObjectContextSupport.getBusinessObjectContext();
		}

		/// <unknown><seealso cref="IProviderPresentationSupport.getPresentationLength(Presentation)"/></unknown>
		public virtual int getPresentationLength(Presentation presentation)
		{
			// Presentation length goes through the presentation support view like the other
			// presentation calls, with the presentation value passed through unchanged.
			return presentationSupport.getPresentationLength(presentation);
		}
	}
}
