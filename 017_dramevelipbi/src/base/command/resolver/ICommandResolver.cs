using pritatix;
using bali.interop;
using pritatix.io;
using pritatix.lang;
using pritatix.net;
using pritatix.util;
using dramevel.ip.bi.@base.builtins.function.mathfunctions;
using dramevel.ip.bi.@base.datep;
using dramevel.ip.bi.@base.formattedvalue;
using dramevel.ip.bi.@base.interfaces;
namespace dramevel.ip.bi.@base.command.resolver {
    /// <summary>
    /// Resolver bound to a variable name and to a command sequence.
    /// </summary>
    public interface ICommandResolver {
        string get_VariableName();
        void set_CommandSequence(ICommandSequence ics);
    }
}
