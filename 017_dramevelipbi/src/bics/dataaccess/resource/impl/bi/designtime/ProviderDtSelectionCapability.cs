/*
 * Describes which member selection forms a design-time info object accepts and which presentations
 * it allows for literal values. The constructor fixes the capability list once from the info
 * object's type and the node flag, and supports simply tests membership in that list. The literal
 * presentations are derived from the info object's presentations on the first request and cached
 * in a field, so later changes to the info object's presentations are not picked up.
 */
using System.Runtime.CompilerServices;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.designtime;
using dramevel.ip.bi.bics.dataaccess.provider.@base;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtSelectionCapabilities" })]
	[Modifiers(Modifiers.Super)]
	internal sealed class ProviderDtSelectionCapability : Object, IProviderDtSelectionCapabilities, IProviderCapability
	{
		// Filled only in the constructor; its contents stay fixed afterwards.
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/ProviderSelectionCapabilitiesCapability;>;")]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private List capabilities;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtInfoObject<*>;")]
		private IProviderDtInfoObject infoObject;

		// Null until getSupportedLiteralPresentations first runs, then reused on every later call.
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
		private List literalPresentations;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 136, 99, 232, 58, 235, 71, 113, 113, 113,
			113, 113, 113, 107, 145, 113, 145, 103
		})]
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtInfoObject<*>;Z)V")]
		internal ProviderDtSelectionCapability(IProviderDtInfoObject dtInfoObject, bool nodeSelectionAllowed)
		{
			capabilities = new ArrayList();
			capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.SINGLE_MEMBER);
			capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.INTERVAL);
			capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.MULTIPLE_COMPONENTS);
			capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.PATTERN);
			capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.RANGE);
			capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.EXCLUDING);
			// Example: a non-characteristic ends with six entries, a characteristic with seven,
			// and a characteristic with nodeSelectionAllowed true with eight, NODE last.
			if (dtInfoObject is IProviderDtCharacteristic)
			{
				capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.ATTRIBUTE_MEMBERS);
			}
			if (dtInfoObject is IProviderDtCharacteristic && nodeSelectionAllowed)
			{
				capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.NODE);
			}
			infoObject = dtInfoObject;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(46)]
		public bool supports(CapabilityBase capability)
		{
			// Membership uses the list's contains, so only capabilities added in the constructor
			// answer true.
			return capabilities.contains(capability);
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/ProviderSelectionCapabilitiesCapability;>;")]
		public List getSupportedCapabilities()
		{
			// Returns the stored list itself, not a copy or a read-only view.
			return capabilities;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			6, 107, 109, 127, 3, 118, 109, 112, 237, 60,
			232, 72
		})]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
		public List getSupportedLiteralPresentations()
		{
			if (literalPresentations == null)
			{
				literalPresentations = new ArrayList(10);
				Iterator iterator = infoObject.getPresentations().iterator();
				while (iterator.hasNext())
				{
					Presentation presentation = (Presentation)iterator.next();
					// A key presentation is kept unless it is DISPLAY_KEY_MIXED_COMPOUNDMENT; that
					// one, like any non-key presentation, falls to the text test and is kept only
					// if it is also a text presentation. Presentations that are neither key nor
					// text are dropped, and input order is kept.
					if (presentation.isKeyPresentation() && presentation != Presentation.DISPLAY_KEY_MIXED_COMPOUNDMENT)
					{
						literalPresentations.add(presentation);
					}
					else if (presentation.isTextPresentation())
					{
						literalPresentations.add(presentation);
					}
				}
			}
			// Each call wraps the cached list in a new read-only view.
			return Collections.unmodifiableList(literalPresentations);
		}
	}
}
