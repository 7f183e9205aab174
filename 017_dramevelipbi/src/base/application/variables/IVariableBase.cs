/*
 * Extends IVariable with event raising, event source registration and DOM state reading and
 * writing. It adds a compatibility check against another IVariable, copying a value from one,
 * applying a set-value command from an IParameterList, and a destroy call.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.@base.service.xml;
namespace dramevel.ip.bi.@base.application.variables {
    public interface IVariableBase : IVariable, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.@base.application.@base.IInputEnabled, dramevel.ip.bi.@base.@event.IEventSourceBase, dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.@base.service.xml.IStateDomReader, dramevel.ip.bi.@base.service.xml.IStateDomWriter {
        bool isCompatible(IVariable iv);
        void setValue(IVariable iv);
        bool processSetValueCommand(IParameterList ipl);
        void destroy();
    }
}
