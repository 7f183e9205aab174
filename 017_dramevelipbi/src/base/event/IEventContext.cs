/*
 * Holds a method name and its arguments as an object array.
 */
using java;
namespace dramevel.ip.bi.@base.@event {
    public interface IEventContext {
        string getMethodName();
        object[] getMethodArgs();
    }
}
