/*
 * Extends IVariable with a name and a state flag. It also links to a separate IVariable returned
 * by getVariable and to an IVariableProcessor, so code holding one processor variable can reach
 * both.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.variables;
namespace dramevel.ip.bi.@base.application.variableprocessor {
    public interface IProcessorVariable : dramevel.ip.bi.@base.application.variables.IVariable, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.@base.application.@base.IInputEnabled {
        string getName();
        bool isStateVariable();
        dramevel.ip.bi.@base.application.variables.IVariable getVariable();
        IVariableProcessor getProcessor();
    }
}
