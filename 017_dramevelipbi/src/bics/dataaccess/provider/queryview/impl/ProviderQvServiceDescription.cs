/*
 * Describes the query-view service by reusing the generic provider-selector service description
 * and fixing its service type to the query-view type. All description state, such as variables,
 * pre-selection space, name lists and due date, is kept in the generic base.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.impl {
    using System;
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;
    using dramevel.ip.bi.bics.dataaccess.provider.queryview;
    using dramevel.ip.bi.@base.application.service;

    [Implements(new String[] {
        "dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryViewServiceDescription"}), Signature("Lcom/sap/ip/bi/bics/dataaccess/provider/selector/impl/ProviderSelectorServiceDescriptionGeneric<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/IProviderQueryView;>;Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/IProviderQueryViewServiceDescription;")]
    public class ProviderQvServiceDescription : dramevel.ip.bi.bics.dataaccess.provider.selector.impl.ProviderSelectorServiceDescriptionGeneric, IProviderQueryViewServiceDescription {
        // The parameterless constructor always passes IProviderQueryView.SERVICE_TYPE_QUERY_VIEW
        // to the base, so callers cannot pick another service type.
        [LineNumberTable(new byte[] {
            159, 159, 107}), MethodImpl(MethodImplOptions.NoInlining)]
        public ProviderQvServiceDescription() : base(IProviderQueryView.SERVICE_TYPE_QUERY_VIEW) {
        }
    }
}
