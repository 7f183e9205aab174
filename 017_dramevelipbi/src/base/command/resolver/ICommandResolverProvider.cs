/*
 * For a given interpreter service, returns resolver names as a string array and the resolvers as a
 * CommandResolverEnumeration.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
using dramevel.ip.bi.@base.command.interpreter;
namespace dramevel.ip.bi.@base.command.resolver {
    public interface ICommandResolverProvider {
        string[] getCommandResolverNames(ICommandInterpreterService icis);
        CommandResolverEnumeration geCommandResolvers(ICommandInterpreterService icis);
    }
}
