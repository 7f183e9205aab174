using pritatix;
using pritatix.io;
using pritatix.lang;
using pritatix.net;
using pritatix.util;
namespace dramevel.ip.bi.@base.command.resolver {
    /// <summary>
    /// Resolver bound to a variable name and to a command sequence.
    /// </summary>
    public interface ICommandResolver {
        string get_VariableName();
        void set_CommandSequence(ICommandSequence ics);
    }
}
