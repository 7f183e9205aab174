/*
 * A named processor that creates command sequences and returns commands by string. A separate
 * lookup serves dialogs.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
namespace dramevel.ip.bi.@base.command {
    public interface ICommunicationProcessor : ICommandProcessorIdentifier {
        ICommandSequence createCommandSequence();
        ICommand getCommand(string s);
        ICommand getCommandForDialog(string s);
    }
}
