using pritatix;
using pritatix.io;
using pritatix.lang;
using pritatix.net;
using pritatix.util;
namespace dramevel.ip.bi.@base.command {
    /// <summary>
    /// Processes commands and returns their results.
    /// </summary>
    public interface ICommandProcessor : ICommandProcessorIdentifier {
        ICommandResult processCommand(ICommandParameterList icpl);
    }
}
