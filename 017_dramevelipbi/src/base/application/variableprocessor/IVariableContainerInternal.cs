/*
 * Combines the container, container base and variable processor contracts with service, session
 * binding, event source, state serialization, DOM state reading and writing, and command
 * processing. Code that needs all of these from one object can hold this single type instead of
 * casting between them. The only member it adds is setupVariables, which takes and returns
 * nothing.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
using dramevel.ip.bi.@base.application.exceptions;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.variables;
using dramevel.ip.bi.@base.command;
using dramevel.ip.bi.@base.customobject;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.@base.propertybag;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.service.xml;
namespace dramevel.ip.bi.@base.application.variableprocessor {
    public interface IVariableContainerInternal : IVariableContainer, IVariableContainerBase, IVariableProcessor, dramevel.ip.bi.@base.application.service.IService, dramevel.ip.bi.@base.service.session.ISessionBoundObject, dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.@base.service.xml.IStateSerializer, dramevel.ip.bi.@base.service.xml.IStateDomReader, dramevel.ip.bi.@base.service.xml.IStateDomWriter, dramevel.ip.bi.@base.command.ICommandProcessor, dramevel.ip.bi.@base.command.ICommandProcessorIdentifier, IVariableProcessorBase {
        void setupVariables();
    }
}
