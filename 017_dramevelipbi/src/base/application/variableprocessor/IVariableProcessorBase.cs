/*
 * Extends IVariableProcessor with service, session binding, event source, state serialization and
 * command processing contracts. IVariableContainerInternal carries the same set. Two members are
 * added: one sets the current IVariant and one returns an int maximum processing priority.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.variableprocessor.variants;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.command;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.@base.propertybag;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.service.xml;
namespace dramevel.ip.bi.@base.application.variableprocessor {
    public interface IVariableProcessorBase : IVariableProcessor, dramevel.ip.bi.@base.application.service.IService, dramevel.ip.bi.@base.service.session.ISessionBoundObject, dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.@base.service.xml.IStateSerializer, dramevel.ip.bi.@base.service.xml.IStateDomReader, dramevel.ip.bi.@base.service.xml.IStateDomWriter, dramevel.ip.bi.@base.command.ICommandProcessor, dramevel.ip.bi.@base.command.ICommandProcessorIdentifier {
        void setCurrentVariant(dramevel.ip.bi.@base.application.variableprocessor.variants.IVariant iv);
        /// <summary>
        /// Returns an int, the same type that IVariable.getProcessingPriority returns for each
        /// variable.
        /// </summary>
        int getMaxProcessingPriority();
    }
}
