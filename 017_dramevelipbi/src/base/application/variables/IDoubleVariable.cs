/*
 * A variable holding a double with a decimal places count. Its null state is set and queried
 * through two separate methods rather than through the double value.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
using dramevel.ip.bi.@base.application.@base;
namespace dramevel.ip.bi.@base.application.variables {
    public interface IDoubleVariable : IVariable, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.@base.application.@base.IInputEnabled {
        double getValue();
        void setValue(double d);
        int getDecimalPlaces();
        void setNullValue();
        bool hasNullValue();
    }
}
