/*
 * A session-bound service description that carries one ICommandResolverOwner through a getter and
 * setter. That owner type hands out a resolver for each interpreter service.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.service.session;
namespace dramevel.ip.bi.@base.command.resolver.service {
    public interface ICommandResolverServiceDescription
         : IServiceDescription, dramevel.ip.bi.@base.service.session.ISessionBoundObject 
    {
        ICommandResolverOwner getOwner();
        void setOwner(ICommandResolverOwner icro);
    }
}
