/*
 * Reports a fixed set of selection capabilities: the constructor registers only SINGLE_MEMBER, and
 * supports answers by checking membership in that list. The literal presentations KEY and
 * DISPLAY_KEY are built on the first request and the same list is returned after that. No
 * attributes are offered for selection, and asking for an attribute's selection capabilities
 * throws.
 */
using System;

using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.provider;
using dramevel.ip.bi.bics.dataaccess.provider.@base;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.@base.constants;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy
{
    /// <summary>
    /// Provider selection capability of the POLY provider
    /// </summary>
    public class ProviderNodeTypeSelectionCapability : java.lang.Object, IProviderSelectionCapabilities, IProviderCapability
    {
        /// <summary>
        /// Filled once in the constructor, and getSupportedCapabilities returns this same list
        /// instance, so a caller that changes that list also changes what supports reports.
        /// </summary>
        private List capabilities;

        private List literalPresentations;

        /// <summary>
        /// Constructor
        /// </summary>
        public ProviderNodeTypeSelectionCapability(IProviderInfoObject infoObject) 
        {
            capabilities = new ArrayList();
            capabilities.add(ProviderSelectionCapabilitiesCapability.SINGLE_MEMBER);
        }

        /// <inheritdoc />
        public virtual bool supports(CapabilityBase capability)
        {
            return capabilities.contains(capability);
        }

        /// <inheritdoc />
        public virtual List getSupportedCapabilities()
        {
	        return capabilities;
        }

        /// <inheritdoc />
        public virtual List getSupportedLiteralPresentations()
        {
	        // Built lazily: the first call creates a two-element list, and later calls return that
	        // same instance.
	        if (literalPresentations == null) {
		        literalPresentations = new ArrayList(2);
		        literalPresentations.add(Presentation.KEY);
		        literalPresentations.add(Presentation.DISPLAY_KEY);
	        }
	        return literalPresentations;
        }

        /// <inheritdoc />
        public virtual List getAttributesForSelection()
        {
	        return Collections.EMPTY_LIST;
        }

        /// <inheritdoc />
        public virtual IProviderSelectionCapabilities getAttributeSelectionCapabilities(IProviderAttribute attribute)
        {
	        // Matches getAttributesForSelection returning an empty list, so no attribute is
	        // expected to reach this method. Any call ends in UnsupportedOperationException.
	        throw new UnsupportedOperationException();
        }
    }
}
