/*
 * A variable holding a string with an int maximum length. Beside the single value it offers a flag
 * for multiple-value support and an IModifiableList of strings.
 */
using System;
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
using dramevel.ip.bi.@base.application.@base;
namespace dramevel.ip.bi.@base.application.variables {
    public interface ITextVariable : IVariable, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.@base.application.@base.IInputEnabled {
        string getValue();
        void setValue(string s);
        int getMaxLength();
        bool supportsMultipleValues();
        IModifiableList/*<String>*/ getValues();
    }
}
