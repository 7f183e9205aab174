/*
 * Declares a variable container that is at once a variable processor, a session-bound service, an
 * event source, an XML state serializer, reader and writer, and a command processor. It keeps
 * variables through addVariable and removeVariable, and further processors through addProcessor
 * and removeProcessor. It also keeps named external containers. It hands its contents back as
 * untyped java.util.List values. A merge flag is set and read through setMergeVariables and
 * getMergeVariables, next to getMergedVariables. submitVariables takes a flag and reports its
 * outcome as a bool.
 */
using System.Collections.Generic;

namespace dramevel.ip.bi.@base.application.variableprocessor
{
    public interface IVariableContainer : dramevel.ip.bi.@base.application.variableprocessor.IVariableContainerBase, dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor, dramevel.ip.bi.@base.application.service.IService, dramevel.ip.bi.@base.service.session.ISessionBoundObject, dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.@base.service.xml.IStateSerializer, dramevel.ip.bi.@base.service.xml.IStateDomReader, dramevel.ip.bi.@base.service.xml.IStateDomWriter, dramevel.ip.bi.@base.command.ICommandProcessor, dramevel.ip.bi.@base.command.ICommandProcessorIdentifier
    {
        /// <summary>
        /// Registered under VARIABLE_CONTAINER with the description implementation from the impl
        /// namespace; __Fields below holds the same ServiceType reference.
        /// </summary>
        public static readonly dramevel.ip.bi.@base.application.service.ServiceType SERVICE_TYPE = dramevel.ip.bi.@base.application.service.ServiceType.create("VARIABLE_CONTAINER", ikvm.runtime.Util.getClassFromTypeHandle(typeof(IVariableContainer).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(IVariableContainerServiceDescription).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(impl.VariableContainerServiceDescription).TypeHandle));
        bool removeProcessor(dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor ivp);
        bool addProcessor(dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor ivp);
        /// <summary>
        /// Looks up one external container by a string key, whereas getExternalVariableContainers
        /// returns them as a list.
        /// </summary>
        dramevel.ip.bi.@base.application.variableprocessor.IExternalVariableContainer getExternalVariableContainer(string s);
        void addVariable(dramevel.ip.bi.@base.application.variables.IVariableBase ivb);
        /// <summary>
        /// The getter and setter of the merge flag form a pair; getMergedVariables is a separate
        /// list accessor.
        /// </summary>
        bool getMergeVariables();
        void setMergeVariables(bool b);
        global::java.util.List getComponents();
        bool containsDeep(object o);
        void removeVariable(dramevel.ip.bi.@base.application.variables.IVariableBase ivb);
        /// <summary>
        /// Overload of removeProcessor with an extra bool flag; both overloads report through a
        /// bool result.
        /// </summary>
        bool removeProcessor(dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor ivp, bool b);
        global::java.util.List getExternalVariableContainers();
        global::java.util.List getVariables(dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestor ivr);
        global::java.util.List getMergedVariables();
        bool submitVariables(bool b);

        public sealed class __Fields
        {
            public static readonly dramevel.ip.bi.@base.application.service.ServiceType SERVICE_TYPE;
            private __Fields() { }
            static __Fields()
            {
                SERVICE_TYPE = IVariableContainer.SERVICE_TYPE;
            }
        }
    }
}
