/*
 * Joins the processor variable and variable base contracts with event source, event listener and
 * DOM state reading and writing. One object of this type can therefore both raise and receive
 * events, and read and write its state. It adds a setup step that takes an IVariableProcessor and
 * a variable base. It also adds an add operation for further variable bases that reports its
 * outcome as a bool.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.exceptions;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.variables;
using dramevel.ip.bi.@base.customobject;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.@base.service.logging;
using dramevel.ip.bi.@base.service.xml;
namespace dramevel.ip.bi.@base.application.variableprocessor.impl {
    public interface IProcessorVariableBaseInt : IProcessorVariableBase, dramevel.ip.bi.@base.application.variableprocessor.IProcessorVariable, dramevel.ip.bi.@base.application.variables.IVariable, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.@base.application.@base.IInputEnabled, dramevel.ip.bi.@base.application.variables.IVariableBase, dramevel.ip.bi.@base.@event.IEventSourceBase, dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.@base.service.xml.IStateDomReader, dramevel.ip.bi.@base.service.xml.IStateDomWriter, dramevel.ip.bi.@base.@event.IEventListenerDestroyable, dramevel.ip.bi.@base.@event.IEventListener {
        void setupProcessorVariable(IVariableProcessor ivp, dramevel.ip.bi.@base.application.variables.IVariableBase ivb);
        bool add(dramevel.ip.bi.@base.application.variables.IVariableBase ivb);
    }
}
