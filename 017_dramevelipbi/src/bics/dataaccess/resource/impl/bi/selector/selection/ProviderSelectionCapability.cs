/*
 * Records which member-selection kinds a provider info object supports, and lists the attributes
 * and literal presentations available for selection. The constructor fixes the capability list
 * once: six base kinds always, ATTRIBUTE_MEMBERS for characteristics, and NODE also for
 * characteristics built with withNodes. Attributes come only from info objects that are attribute
 * containers. Each attribute gets its own capability object built without nodes. Literal
 * presentations are computed on first request and cached afterwards.
 */
using IKVM.Attributes;
using java.lang;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.selection {
    [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities" })]
    public class ProviderSelectionCapability : java.lang.Object, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities, dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability {
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        [Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/ProviderSelectionCapabilitiesCapability;>;")]
        private java.util.List capabilities;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject infoObject;
        // Stays null until the first call to getSupportedLiteralPresentations and is cached from
        // then on.
        [Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
        private java.util.List literalPresentations;

        [LineNumberTable(new byte[] { 159, 134, 163, 232, 52, 235, 77, 113, 113, 113, 113, 
        113, 113, 107, 145, 113, 145, 103 })]
        public ProviderSelectionCapability(dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject infoObject, bool withNodes) {
            int _withNodes;

            _withNodes = (withNodes) ? 1 : 0;
            this.capabilities = new java.util.ArrayList();
            this.capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.SINGLE_MEMBER);
            this.capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.INTERVAL);
            this.capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.MULTIPLE_COMPONENTS);
            this.capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.PATTERN);
            this.capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.RANGE);
            this.capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.EXCLUDING);
            if (infoObject is dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic) {
                this.capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.ATTRIBUTE_MEMBERS);
            }
            // NODE needs both conditions, so withNodes alone never adds it.
            if (infoObject is dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic && _withNodes != 0) {
                this.capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.NODE);
            }
            this.infoObject = infoObject;
        }

        [LineNumberTable(new byte[] { 43, 112, 108, 137 })]
        public virtual java.util.List getAttributesForSelection() {
            if (this.infoObject is dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeContainer) {
                dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeContainer providerAttributeContainer = (dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeContainer)this.infoObject;
                return providerAttributeContainer.getAttributes();
            }
            return java.util.Collections.EMPTY_LIST;
        }

        [LineNumberTable(56)]
        public virtual bool supports(dramevel.ip.bi.bics.dataaccess.provider.@base.CapabilityBase capability) {
            return this.capabilities.contains(capability);
        }

        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/ProviderSelectionCapabilitiesCapability;>;")]
        public virtual java.util.List getSupportedCapabilities() {
            return this.capabilities;
        }

        [LineNumberTable(new byte[] { 22, 107, 150, 109, 101, 108, 118, 109, 112, 237, 
        59, 232, 73 })]
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
        public virtual java.util.List getSupportedLiteralPresentations() {
            // Assumes the info object implements IProviderPresentationSupport, because the cast
            // fails with ClassCastException otherwise. The list is built once and the same
            // instance is returned later.
            if (this.literalPresentations == null) {
                java.util.Iterator iterator = ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationSupport)this.infoObject).getPresentations().iterator();
                this.literalPresentations = new java.util.ArrayList(10);
                while (iterator.hasNext()) {
                    dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation = (dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation)iterator.next();
                    // Key presentations are kept except DISPLAY_KEY_MIXED_COMPOUNDMENT, and text
                    // presentations are kept. That excluded presentation falls through to the text
                    // test and is kept only if it is also a text presentation. Any presentation
                    // that is neither key nor text is dropped.
                    if (presentation.isKeyPresentation() && (object)presentation != (object)dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY_MIXED_COMPOUNDMENT) {
                        this.literalPresentations.add(presentation);
                    }
                    else if (presentation.isTextPresentation()) {
                        this.literalPresentations.add(presentation);
                    }
                }
            }
            return this.literalPresentations;
        }

        [LineNumberTable(new byte[] { 55, 113, 138 })]
        public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities getAttributeSelectionCapabilities(dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute attribute) {
            if (getAttributesForSelection().contains(attribute)) {
                return new ProviderSelectionCapability(attribute, false);
            }
            throw new java.lang.UnsupportedOperationException();
        }
    }
}
