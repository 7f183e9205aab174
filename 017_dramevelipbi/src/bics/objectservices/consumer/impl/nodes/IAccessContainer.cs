/*
 * A session-bound service that hands out five collaborators: the public application base, the
 * master-system gateway, the lookup service, the consumer gateway description and the portal
 * gateway.
 */
using dramevel.ip.bi.bics.objectservices.master;
using dramevel.ip.bi.bics.objectservices.portal;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.bics.objectservices.consumer;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.bics.persistence.external.objectservice;
using dramevel.ip.bi.@base.service.session;

namespace dramevel.ip.bi.bics.objectservices.consumer.impl.nodes
{
    public interface IAccessContainer : IService, ISessionBoundObject
    {
        IApplicationBase getApplicationBasePublic();
        IOsMasterGateway getMasterSystemProvider();
        ILookupService getLookupService();
        /// <summary>
        /// Returns the consumer gateway description, the type that carries the lazy systems
        /// initialization flag.
        /// </summary>
        IOsConsumerGatewayDescription getServiceDescription();
        IOsPortalGateway getPortalGateway();
    }
}
