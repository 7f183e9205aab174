/*
 * A named processor that takes a command parameter list and returns an ICommandResult.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
namespace dramevel.ip.bi.@base.command {
    public interface ICommandProcessor : ICommandProcessorIdentifier {
        ICommandResult processCommand(ICommandParameterList icpl);
    }
}
