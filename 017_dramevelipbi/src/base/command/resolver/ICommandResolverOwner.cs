/*
 * For a given interpreter service, reports whether it is supported and returns a command resolver
 * for it.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
using dramevel.ip.bi.@base.command.interpreter;
namespace dramevel.ip.bi.@base.command.resolver {
    public interface ICommandResolverOwner {
        bool supportsCommandInterpreter(ICommandInterpreterService icis);
        ICommandResolver getCommandResolver(ICommandInterpreterService icis);
    }
}
