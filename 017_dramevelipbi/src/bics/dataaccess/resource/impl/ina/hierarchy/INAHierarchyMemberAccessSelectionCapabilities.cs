/*
 * Describes which member selection features hierarchy member access supports, through one shared
 * instance. The static constructor creates the capability list empty and fills the presentation
 * list with DISPLAY_KEY and TEXT. The private instance constructor then appends nine capabilities
 * to the shared static list, and it runs only when getInstance is first called. supports is a
 * membership test on that list, and no attribute-level selection is described.
 */
using dramevel.ip.bi.bics.dataaccess.provider.@base;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.hierarchy
{
	[IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities" })]
	public class INAHierarchyMemberAccessSelectionCapabilities : java.lang.Object, IProviderSelectionCapabilities, IProviderCapability
	{
		[IKVM.Attributes.Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/ProviderSelectionCapabilitiesCapability;>;")]
		private static java.util.List capabilities;
		[IKVM.Attributes.Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
		private static java.util.List presentations;
		// Created by the first getInstance call and returned by every later one.
		private static dramevel.ip.bi.bics.dataaccess.resource.impl.ina.hierarchy.INAHierarchyMemberAccessSelectionCapabilities instance;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), System.Runtime.CompilerServices.SpecialName]
		public static void iur()
		{
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(new byte[]
			{
				159, 185, 106, 138
			})]
		public static dramevel.ip.bi.bics.dataaccess.resource.impl.ina.hierarchy.INAHierarchyMemberAccessSelectionCapabilities getInstance()
		{
			// The constructor runs only while no instance exists yet; later calls return the same
			// object.
			if (instance == null)
			{
				instance = new dramevel.ip.bi.bics.dataaccess.resource.impl.ina.hierarchy.INAHierarchyMemberAccessSelectionCapabilities();
			}
			return instance;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(new byte[]
			{
				159, 167, 102, 112, 112, 112, 112, 112, 112, 112, 
				112, 112
			})]
		private INAHierarchyMemberAccessSelectionCapabilities()
			: base()
		{
			// Entries go into the static list shared by the class, so it holds these nine values
			// once the single instance has been created.
			capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.SINGLE_MEMBER);
			capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.RANGE);
			capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.INTERVAL);
			capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.EXCLUDING);
			capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.MULTIPLE_COMPONENTS);
			capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.PATTERN);
			capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.INTERSECT);
			capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.UNION);
			capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.NODE);
		}

		static INAHierarchyMemberAccessSelectionCapabilities()
		{
			dramevel.ip.bi.bics.dataaccess.resource.impl.ina.hierarchy.INAHierarchyMemberAccessSelectionCapabilities.capabilities = new java.util.ArrayList();
			// Capacity 3 is only a starting size; the list holds just the two presentations added
			// below.
			dramevel.ip.bi.bics.dataaccess.resource.impl.ina.hierarchy.INAHierarchyMemberAccessSelectionCapabilities.presentations = new java.util.ArrayList(3);
			presentations.add(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY);
			presentations.add(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT);
		}

		public virtual IProviderSelectionCapabilities getAttributeSelectionCapabilities(IProviderAttribute attribute)
		{
			// No per-attribute selection is described, so callers receive null here rather than a
			// capabilities object.
			return null;
		}
		public virtual java.util.List getAttributesForSelection()
		{
			// Returns null rather than an empty list, so callers must test for null before
			// iterating.
			return null;
		}
		public virtual java.util.List getSupportedLiteralPresentations()
		{
			// Returns the shared static list itself, so a change made by a caller affects every
			// later answer.
			return presentations;
		}
		public virtual java.util.List getSupportedCapabilities()
		{
			// Also the shared static list, the same one supports searches.
			return capabilities;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(74)]
		public virtual bool supports(CapabilityBase capability)
		{
			// Uses the list's contains check, which relies on equals; for example supports(RANGE)
			// is true, while any capability not among the nine gives false.
			return capabilities.contains(capability);
		}
	}
}
