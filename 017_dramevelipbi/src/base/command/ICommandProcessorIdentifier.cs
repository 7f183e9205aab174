using pritatix;
using pritatix.io;
using pritatix.lang;
using pritatix.net;
using pritatix.util;
namespace dramevel.ip.bi.@base.command {
    /// <summary>
    /// A name that identifies the processor.
    /// </summary>
    public interface ICommandProcessorIdentifier {
        string getName();
    }
}
