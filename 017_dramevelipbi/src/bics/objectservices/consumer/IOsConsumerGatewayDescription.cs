/*
 * Adds to IServiceDescription a flag, with getter and setter, for lazy systems initialization.
 */
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.service.session;

namespace dramevel.ip.bi.bics.objectservices.consumer
{
    public interface IOsConsumerGatewayDescription : IServiceDescription
    {
        void setHasLazySystemsInitialization(bool b);
        bool hasLazySystemsInitialization();
    }
}
