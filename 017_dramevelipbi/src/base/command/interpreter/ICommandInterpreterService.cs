/*
 * Declares a service that interprets commands. interprete takes one ICommandResult and returns
 * another, and the service also exposes the resolver provider it works with and its own name.
 * SERVICE_TYPE registers the service under the key COMMAND_INTERPRETER_SERVICE, together with the
 * interface, its description interface and the description class.
 */
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.statistic;
using dramevel.ip.bi.@base.command.resolver;
using IKVM.Attributes;

namespace dramevel.ip.bi.@base.command.interpreter
{
    public interface ICommandInterpreterService : IService
    {
        /// <summary>
        /// The Signature attribute keeps the Java generic parameters of ServiceType. The create
        /// call pairs the key with three Java class objects taken from the C# type handles.
        /// </summary>
        [Signature("Lcom/sap/ip/bi/base/application/service/ServiceType<Lcom/sap/ip/bi/base/command/interpreter/ICommandInterpreterServiceDescription;Lcom/sap/ip/bi/base/command/interpreter/ICommandInterpreterService;>;")]
        public static readonly ServiceType SERVICE_TYPE = dramevel.ip.bi.@base.application.service.ServiceType.create("COMMAND_INTERPRETER_SERVICE", ikvm.runtime.Util.getClassFromTypeHandle(typeof(ICommandInterpreterService).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(ICommandInterpreterServiceDescription).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(CommandInterpreterServiceDescription).TypeHandle));

        ICommandResolverProvider getCommandResolverProvider();

        ICommandResult interprete(ICommandResult icr);

        string getCommandInterpreterName();

        [HideFromJava]
        sealed class __Fields
        {
            /// <summary>
            /// Reading the interface field runs the interface's static initializer first, so this
            /// copy refers to the same ServiceType instance.
            /// </summary>
            static __Fields()
            {
                SERVICE_TYPE = ICommandInterpreterService.SERVICE_TYPE;
            }

            private __Fields()
            {
            }

            public static readonly ServiceType SERVICE_TYPE;
        }
    }
}
