using pritatix;
using pritatix.io;
using pritatix.lang;
using pritatix.net;
using pritatix.util;
namespace dramevel.ip.bi.@base.command {
    /// <summary>
    /// Creates command sequences and looks up commands by name.
    /// </summary>
    public interface ICommunicationProcessor : ICommandProcessorIdentifier {
        ICommandSequence createCommandSequence();
        ICommand getCommand(string s);
        /// <summary>
        /// Dialog lookup is kept separate from plain command lookup.
        /// </summary>
        ICommand getCommandForDialog(string s);
    }
}
