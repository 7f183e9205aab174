/*
 * A session-bound service description that carries an ICommand and an ICommandResolverProvider,
 * each with its own getter and setter. ICommand.initializeInterpreter also receives the provider
 * type.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.command.resolver;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.service.session;
namespace dramevel.ip.bi.@base.command.interpreter {
    public interface ICommandInterpreterServiceDescription
         : IServiceDescription, dramevel.ip.bi.@base.service.session.ISessionBoundObject 
    {
        ICommand getCommand();
        void setCommand(ICommand ic);
        ICommandResolverProvider getCommandResolverProvider();
        void setCommandResolverProvider(ICommandResolverProvider icrp);
    }
}
