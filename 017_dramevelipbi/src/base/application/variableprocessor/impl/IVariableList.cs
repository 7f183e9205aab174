/*
 * Extends the raw java.util List, Collection and Iterable types. It adds lookup of a processor
 * variable by string name, a second list getter and a setup call taking an ISessionAnchor.
 */
using System.Collections.Generic;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.application.variables;
using dramevel.ip.bi.@base.service.session;
namespace dramevel.ip.bi.@base.application.variableprocessor.impl {
    public interface IVariableList : List, Collection, Iterable {
        IProcessorVariable get(string varName);
        List/*<IProcessorVariable>*/ getUnmodifiableList();
        void setup(ISessionAnchor sa);
    }
}
