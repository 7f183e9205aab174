/*
 * Defines the contract that every typed variable interface here extends. It covers technical name,
 * type and subtype, mandatory and input flags, value checks, sample values, a display string,
 * personalization handling, a processing priority, a merge state and base requestors. The typed
 * interfaces add value access on top of it.
 */
using System;
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.@base.propertybag;
namespace dramevel.ip.bi.@base.application.variables {
    public interface IVariable : dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.@base.application.@base.IInputEnabled {
        string getTechnicalName();
        VariableType getVariableType();
        bool hasVariableSubType();
        VariableSubType getVariableSubType();
        dramevel.ip.bi.@base.application.@base.ValueType getValueType();
        bool isMandatory();
        bool supportsValueHelp();
        bool checkValue();
        bool checkValue(bool b);
        bool applySampleValue(bool b);
        bool isInputEnabled();
        string getDisplayString();
        bool supportsPersonalization();
        bool hasPersonalization();
        void applyPersonalization();
        void savePersonalization();
        void removePersonalization();
        int getProcessingPriority();
        MergeState isMerged();
        /// <summary>
        /// Raw java.util.List, so the compiler does not check the element type named in the
        /// comment.
        /// </summary>
        List/*<IVariableRequestor>*/ getBaseRequestors();
    }
}
