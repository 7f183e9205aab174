/*
 * A parameter list that is also a command. It carries a flag for mixing with defaults and an
 * optional named interpreter. The interpreter can be initialized with an application and a
 * resolver provider, queried, destroyed, and run on an ICommandResult.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.command.resolver;
using dramevel.ip.bi.@base.parameter;
namespace dramevel.ip.bi.@base.command {
    public interface ICommand : ICommandParameterList, dramevel.ip.bi.@base.parameter.IParameterList {
        bool isMixedWithDefaults();
        void setMixedWithDefaults();
        bool requiresInterpreter();
        string getInterpreterName();
        void initializeInterpreter(dramevel.ip.bi.@base.application.IApplication ia, ICommandResolverProvider icrp);
        void destroyInterpreter();
        ICommandResult interprete(ICommandResult icr);
        bool hasInterpreter();
    }
}
