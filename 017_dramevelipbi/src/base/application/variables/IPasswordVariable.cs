/*
 * A variable holding a string value with an int maximum length. Its members match ITextVariable
 * except for the multiple-value pair.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
using dramevel.ip.bi.@base.application.@base;
namespace dramevel.ip.bi.@base.application.variables {
    public interface IPasswordVariable : IVariable, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.@base.application.@base.IInputEnabled {
        string getValue();
        void setValue(string s);
        int getMaxLength();
    }
}
