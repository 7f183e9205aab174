/*
 * Reports which member-selection features an attribute supports. A static default list of six
 * capabilities is filled once and copied into each instance. The constructor then appends the
 * single-member-literal capability when an application boolean property is set. supports and
 * getSupportedCapabilities both read that per-instance list. Literal presentations come straight
 * from the wrapped attribute, while the two attribute-related queries throw
 * UnsupportedOperationException.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection
{
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities" })]
	public partial class INAQvAttributeSelectionCapabilities : global::java.lang.Object, global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities, global::dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability
	{
		// Used later by getSupportedLiteralPresentations. The constructor casts it to
		// INAQvAbstractCharacteristic to reach the query view, so a value of any other type fails
		// with a cast exception at construction.
		internal dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvAttribute attribute;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		[global::IKVM.Attributes.Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/ProviderS" +
			"electionCapabilitiesCapability;>;")]
		private static global::java.util.List DEFAULT_CAPABILITIES;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		[global::IKVM.Attributes.Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/ProviderS" +
			"electionCapabilitiesCapability;>;")]
		private global::java.util.List capabilities;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 173, 104, 103, 112, 159, 0, 145 })]
		public INAQvAttributeSelectionCapabilities(global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvAttribute attribute)
		{
			this.attribute = attribute;
			// Copying keeps the extra capability added below from leaking into the shared defaults
			// and into every other instance.
			capabilities = new global::java.util.ArrayList((global::java.util.Collection)DEFAULT_CAPABILITIES);
			// The property is read once at construction, so a later change to it does not affect
			// existing instances. For example, when the property is true the list ends with 7
			// entries (the 6 defaults plus SINGLE_MEMBER_LITERALS); otherwise it has 6.
			if (((global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvAbstractCharacteristic)attribute).getQueryView().getApplication().getProperties().getBooleanValue("PROPERTY_LITERAL_SINGLE_MEMBER_SELECTIONS_VARIABLES_HANA"))
			{
				capabilities.add((object)dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.SINGLE_MEMBER_LITERALS);
			}
		}

		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 158, 171, 112, 112, 112, 112, 112, 112 })]
		static INAQvAttributeSelectionCapabilities()
		{
			// Initial capacity 6 matches the six entries added below.
			DEFAULT_CAPABILITIES = new global::java.util.ArrayList(6);
			DEFAULT_CAPABILITIES.add((object)dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.MULTIPLE_COMPONENTS);
			DEFAULT_CAPABILITIES.add((object)dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.EXCLUDING);
			DEFAULT_CAPABILITIES.add((object)dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.SINGLE_MEMBER);
			DEFAULT_CAPABILITIES.add((object)dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.INTERVAL);
			DEFAULT_CAPABILITIES.add((object)dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.RANGE);
			DEFAULT_CAPABILITIES.add((object)dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.PATTERN);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(42)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities getAttributeSelectionCapabilities(global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute attribute)
		{
			// Nested attribute selection is not supported here; callers must not ask for it.
			throw new global::java.lang.UnsupportedOperationException();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(47)]
		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/INAQvAttribute;" +
			">;")]
		public virtual global::java.util.List getAttributesForSelection()
		{
			throw new global::java.lang.UnsupportedOperationException();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(52)]
		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
		public virtual global::java.util.List getSupportedLiteralPresentations()
		{
			// Whatever presentations the attribute reports are offered as the literal
			// presentations.
			return attribute.getPresentations();
		}

		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/ProviderS" +
			"electionCapabilitiesCapability;>;")]
		public virtual global::java.util.List getSupportedCapabilities()
		{
			// Returns the live list, not a copy, so a caller that modifies it also changes what
			// supports answers.
			return capabilities;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(62)]
		public virtual bool supports(global::dramevel.ip.bi.bics.dataaccess.provider.@base.CapabilityBase capability)
		{
			// Membership is tested with contains, which relies on equals. A capability that is not
			// one of the listed values therefore answers false.
			return capabilities.contains((object)capability);
		}
	}
}
