/*
 * An IAction that also exposes an IParameterList through its own getter.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
using dramevel.ip.bi.@base.parameter;
namespace dramevel.ip.bi.@base.command {
    public interface ICommandAction : dramevel.ip.bi.@base.parameter.IAction {
        IParameterList getParameterList();
    }
}
