/*
 * A variable holding a long value, with null state kept apart from the value through setNullValue
 * and hasNullValue.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
using dramevel.ip.bi.@base.application.@base;
namespace dramevel.ip.bi.@base.application.variables {
    public interface IIntegerVariable : IVariable, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.@base.application.@base.IInputEnabled {
        long getValue();
        void setValue(long l);
        void setNullValue();
        bool hasNullValue();
    }
}
