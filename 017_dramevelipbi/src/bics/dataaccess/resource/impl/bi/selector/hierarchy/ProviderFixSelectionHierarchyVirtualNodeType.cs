namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy
{
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;
	using java.lang;
	using java.util;

	using IProviderNodeType = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeType;
	using IProviderHierarchy = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchy;
	using ISessionAnchor = dramevel.ip.bi.@base.service.session.ISessionAnchor;
	using IProviderComponentList = dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponentList;
	using IProviderSelection = dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection;
	using IProviderSorting = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSorting;
	using IProviderComponent = dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent;
	using IProviderInfoObjectMember = dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember;
	using IProviderLiteralMember = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderLiteralMember;
	using Selection = dramevel.ip.bi.bics.dataaccess.@base.constants.Selection;
	using CapabilityBase = dramevel.ip.bi.bics.dataaccess.provider.@base.CapabilityBase;
	using ValueType = dramevel.ip.bi.@base.application.@base.ValueType;

	[ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeType", "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport", "dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.IProviderInfoObjectInternal" })]
	public class ProviderFixSelectionHierarchyVirtualNodeType : java.lang.Object, IProviderNodeType, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport, IProviderInfoObjectInternal
	{

		// The owning hierarchy, set once in the constructor. getApplication delegates to it and
		// getHierarchy returns it, so a null hierarchy makes getApplication fail with a null
		// reference.
		[ModifiersAttribute((IKVM.Attributes.Modifiers) 18)]
		private IProviderHierarchyInternal hierarchy;

		// The one name this node type has, returned as its name, its base info object name and its
		// text.
		[ModifiersAttribute((IKVM.Attributes.Modifiers) 18)]
		private string infoObjectName;

		// Cached capabilities object, null until the first call to
		// getMemberAccessSelectionCapabilities.
		private dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities selectionCapabilities;

		/// <summary>
		/// Creates the virtual node type.
		/// </summary>
		/// <param name="hierarchy">The hierarchy the node type belongs to.</param>
		/// <param name="infoObjectName">The name of the node type.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 184, 104, 103, 103 })]
		internal ProviderFixSelectionHierarchyVirtualNodeType(IProviderHierarchyInternal hierarchy, string infoObjectName) : base()
		{
			// Neither argument is checked, so null values are stored exactly as passed.
			this.hierarchy = hierarchy;
			this.infoObjectName = infoObjectName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort) 49)]
		public virtual ISessionAnchor getApplication()
		{
			// The application is not stored here but read from the hierarchy on every call.
			return this.hierarchy.getApplication();
		}

		public virtual IProviderHierarchy getHierarchy()
		{
			return this.hierarchy;
		}

		public virtual bool isTechnicalNodeType()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort) 73)]
		public virtual ValueType getMemberValueType()
		{
			// Members are declared as strings even though no member is ever returned.
			return ValueType.STRING;
		}

		public virtual bool haveMembersText()
		{
			return false;
		}

		public virtual string getBaseInfoObjectName()
		{
			return infoObjectName;
		}

		public virtual string getName()
		{
			return infoObjectName;
		}

		public virtual bool hasAlternativeName()
		{
			return false;
		}

		public virtual string getAlternativeName()
		{
			// Null matches hasAlternativeName returning false, so callers should check that flag
			// before using the result.
			return null;
		}

		public virtual string getText()
		{
			return infoObjectName;
		}

		public virtual IProviderInfoObjectMember getMember(string name)
		{
			// No name resolves to a member; the result is null rather than an exception, so
			// callers must check for null.
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort) 138)]
		public virtual List getMembers(List names)
		{
			// Collections.EMPTY_LIST is a shared immutable list, so a caller that tries to add to
			// the result gets UnsupportedOperationException.
			return Collections.EMPTY_LIST;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort) 147)]
		public virtual List getMembers()
		{
			return Collections.EMPTY_LIST;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort) 156)]
		public virtual List getMembers(int maxMembers)
		{
			// maxMembers is ignored; 0, a negative value or a large limit all give the same empty
			// list.
			return Collections.EMPTY_LIST;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)165)]
        public virtual List getMembers(IProviderComponent selection)
		{
			return Collections.EMPTY_LIST;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort) 175)]
		public virtual List getMembers(IProviderComponent selection, int maxMembers)
		{
			return Collections.EMPTY_LIST;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort) 185)]
		public virtual List getMembers(IProviderSelection spaceRestriction, IProviderComponent searchSelection)
		{
			return Collections.EMPTY_LIST;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)195)]
        public virtual List getMembers(IProviderSelection spaceRestriction, IProviderComponent searchSelection, int maxMembers)
		{
			return Collections.EMPTY_LIST;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort) 203)]
		public virtual IProviderSorting getMemberAccessSorting()
		{
			// Member access has no sorting, so any caller that asks for it must handle this
			// exception.
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 98, 107, 145 })]
		public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities getMemberAccessSelectionCapabilities()
		{
			// The first call builds the capabilities for this node type, and every later call
			// returns that same object.
			if (selectionCapabilities == null)
			{
				selectionCapabilities = new ProviderInfoObjectSelectionCapabilities(this, "P");
			}
			return selectionCapabilities;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)223)]
        public virtual IProviderComponent createSelectionComponent(Selection.ComponentType componentType)
		{
			// Throws for every componentType, so no selection can be built on this node type.
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)231)]
        public virtual IProviderComponentList createSelectionComponentList()
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)239)]
        public virtual IProviderLiteralMember createPresentationLiteralMember()
		{
			// A new literal member is made on each call; unlike the selection capabilities, it is
			// not cached.
			return new ProviderLiteralMember(this);
		}

		public virtual bool isCompatible(dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject other)
		{
			// Compatibility is by reference identity only: a second instance with the same
			// hierarchy and name is not compatible, and a null argument gives false.
			if ((object)other == (object)this)
			{
				return true;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort) 255)]
		public virtual Selection.SelectionPresentationType getDefaultSelectorPresentation()
		{
			return Selection.SelectionPresentationType.SELECTOR;
		}

		public virtual bool supports(CapabilityBase capability)
		{
			// No capability is supported, which matches getSupportedCapabilities returning an
			// empty list.
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort) 271)]
		public virtual List getSupportedCapabilities()
		{
			return Collections.EMPTY_LIST;
		}
	}
}
