/*
 * Synchronizes state variables from an IDomReader supplied by the caller.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional {
    public interface IProviderStateVariableSynchronization {
        void synchronizeStateVariables(dramevel.ip.bi.@base.service.xml.IDomReader idr);
    }
}
