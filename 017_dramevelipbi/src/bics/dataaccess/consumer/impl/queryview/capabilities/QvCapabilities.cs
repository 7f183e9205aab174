/*
 * Exposes the query view's capabilities to consumers by wrapping the capabilities object of the
 * provider-side query view passed to the constructor. The condition capabilities are wrapped on
 * first request and the same wrapper is returned afterwards.
 */
using java;
using System.Diagnostics.CodeAnalysis;
using System.Runtime;
using System.Runtime.CompilerServices;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.capabilities;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.capabilities {
#region Types

    public class QvCapabilities : Object, IQvCapabilities {

        private readonly IProviderQueryView providerQueryView;

        private QvCapabilitiesConditions conditionCapabilities;

#endregion
#region Constructors

        public QvCapabilities(IProviderQueryView providerQueryView) : base() {
            this.providerQueryView = providerQueryView;
        }

#endregion
#region Member Functions

        public virtual IQvCapabilitiesConditions getConditionCapabilities() {
            // Created on the first call only, from the provider's capabilities at that moment.
            // Later calls return the cached wrapper even if the provider's capabilities have
            // changed.
            if (conditionCapabilities == null)
                conditionCapabilities = new QvCapabilitiesConditions(providerQueryView.getCapabilities().getConditionCapabilities());
            return conditionCapabilities;
        }

#endregion
    }
}
