/*
 * Identifies a command processor by one string name.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
namespace dramevel.ip.bi.@base.command {
    public interface ICommandProcessorIdentifier {
        string getName();
    }
}
