/*
 * Provides the shared base for node types that belong to one IMokuHierarchy, which is handed to
 * the constructor and kept for the object's lifetime. Subclasses supply only identity and value
 * descriptors: name, text, id, base info object name and value types. Every member lookup,
 * selection factory, sorting, capability and compatibility call is passed straight to that
 * hierarchy, so two node types built on the same hierarchy answer these calls identically. Callers
 * that see the object as an IProviderNodeType reach the same hierarchy through getHierarchy.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using java.util;
using IKVM.Attributes;
using IKVM.Runtime;
using java;
using java.lang;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.@base;
using dramevel.ip.bi.bics.dataaccess.provider.metadata;
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.@base.application.@base;

namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy
{
	[Implements(new string[]
		{
			"dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuNodeType"
		})]
	public abstract class AbstractMokuNodeType : java.lang.Object, IMokuNodeType, IProviderQvNodeType, IProviderQvInfoObject, IProviderInfoObject, IProviderMdInfoObject, IObject, IProviderNodeType, IProviderMemberAccessSupport, IProviderMdMemberAccessSupport, IProviderCapability
	{
		// These descriptors are left entirely to subclasses; nothing in this class supplies a
		// value for them.
		[HideFromReflection]
		public abstract string getName();

		[HideFromReflection]
		public abstract string getText();

		[HideFromReflection]
		public abstract dramevel.ip.bi.@base.application.@base.ValueType getMemberValueType();

		[HideFromReflection]
		public abstract bool haveMembersText();

		[HideFromReflection]
		public abstract string getBaseInfoObjectName();

		[HideFromReflection]
		public abstract PolyValueType getPolyValueType();

		[HideFromReflection]
		public abstract string getId();

		// Returns the hierarchy stored at construction; the member access and capability methods
		// below use the same stored hierarchy.
		public virtual IMokuHierarchy getHierarchy()
		{
			return this.hierarchy;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
			{
				159, 163, 104, 103
			})]
		public AbstractMokuNodeType(IMokuHierarchy hierarchy)
		{
			this.hierarchy = hierarchy;
		}

		// By default a node type is not technical; subclasses override this to say otherwise.
		public virtual bool isTechnicalNodeType()
		{
			return false;
		}

		[LineNumberTable(37)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IProviderInfoObjectMember getMember(string name)
		{
			return this.hierarchy.getMember(name);
		}

		// No alternative name by default, which is why getAlternativeName returns null unless a
		// subclass overrides both methods.
		public virtual bool hasAlternativeName()
		{
			return false;
		}

		public virtual string getAlternativeName()
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(52)]
		public virtual List getMembers(List names)
		{
			// The cast picks the IProviderMemberAccessSupport overloads on the hierarchy. All six
			// getMembers variants pass their arguments through unchanged, so the meaning of
			// maxMembers, spaceRestriction and searchSelection is whatever the hierarchy gives
			// them.
			return ((IProviderMemberAccessSupport)this.hierarchy).getMembers(names);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(57)]
		public virtual List getMembers()
		{
			return ((IProviderMemberAccessSupport)this.hierarchy).getMembers();
		}

		[LineNumberTable(62)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual List getMembers(int maxMembers)
		{
			return ((IProviderMemberAccessSupport)this.hierarchy).getMembers(maxMembers);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(67)]
		public virtual List getMembers(IProviderComponent selection)
		{
			return ((IProviderMemberAccessSupport)this.hierarchy).getMembers(selection);
		}

		[LineNumberTable(72)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual List getMembers(IProviderComponent selection, int maxMembers)
		{
			return ((IProviderMemberAccessSupport)this.hierarchy).getMembers(selection, maxMembers);
		}

		[LineNumberTable(77)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual List getMembers(IProviderSelection spaceRestriction, IProviderComponent searchSelection)
		{
			return ((IProviderMemberAccessSupport)this.hierarchy).getMembers(spaceRestriction, searchSelection);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(82)]
		public virtual List getMembers(IProviderSelection spaceRestriction, IProviderComponent searchSelection, int maxMembers)
		{
			return ((IProviderMemberAccessSupport)this.hierarchy).getMembers(spaceRestriction, searchSelection, maxMembers);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(87)]
		public virtual IProviderSorting getMemberAccessSorting()
		{
			// Sorting and selection capabilities for member access come from the hierarchy, not
			// from this node type.
			return this.hierarchy.getMemberAccessSorting();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(92)]
		public virtual IProviderSelectionCapabilities getMemberAccessSelectionCapabilities()
		{
			return this.hierarchy.getMemberAccessSelectionCapabilities();
		}

		[LineNumberTable(97)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IProviderComponent createSelectionComponent(Selection.ComponentType componentType)
		{
			// Selection components, component lists and presentation literal members are all
			// created by the hierarchy, so they match the hierarchy's own member access.
			return this.hierarchy.createSelectionComponent(componentType);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(102)]
		public virtual IProviderComponentList createSelectionComponentList()
		{
			return this.hierarchy.createSelectionComponentList();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(107)]
		public virtual IProviderLiteralMember createPresentationLiteralMember()
		{
			return this.hierarchy.createPresentationLiteralMember();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(112)]
		public virtual bool isCompatible(IProviderInfoObject other)
		{
			// Compatibility is judged by the hierarchy, so the node type itself does not take part
			// in the comparison.
			return this.hierarchy.isCompatible(other);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(117)]
		public virtual Selection.SelectionPresentationType getDefaultSelectorPresentation()
		{
			return this.hierarchy.getDefaultSelectorPresentation();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(122)]
		public virtual bool supports(CapabilityBase capability)
		{
			// Capability support is the hierarchy's; a subclass that needs its own capabilities
			// must override both supports and getSupportedCapabilities.
			return this.hierarchy.supports(capability);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(127)]
		public virtual List getSupportedCapabilities()
		{
			return this.hierarchy.getSupportedCapabilities();
		}

		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[NameSig("getHierarchy", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchy;")]
		public virtual IProviderHierarchy __ne23368ef237622a8f58a7d22()
		{
			// Calls getHierarchy virtually, so a subclass override of getHierarchy is also what
			// IProviderNodeType callers receive, widened to IProviderHierarchy.
			return this.getHierarchy();
		}

		// The one piece of state in the base class, set once in the constructor.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IMokuHierarchy hierarchy;

		[HideFromJava]
		IProviderHierarchy IProviderNodeType.getHierarchy()
		{
			// The IProviderNodeType view of getHierarchy goes through the method above, so both
			// views always return the same object.
			return this.__ne23368ef237622a8f58a7d22();
		}
	}
}
