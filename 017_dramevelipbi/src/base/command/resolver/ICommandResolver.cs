/*
 * Exposes a variable name and accepts an ICommandSequence through a setter.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
namespace dramevel.ip.bi.@base.command.resolver {
    public interface ICommandResolver {
        string get_VariableName();
        void set_CommandSequence(ICommandSequence ics);
    }
}
