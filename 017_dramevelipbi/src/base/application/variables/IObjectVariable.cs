/*
 * A variable holding one IObject. It has a second getter that takes a string and a getter for an
 * IUnmodifiableList of objects.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
using dramevel.ip.bi.@base.application.@base;
namespace dramevel.ip.bi.@base.application.variables {
    public interface IObjectVariable : IVariable, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.@base.application.@base.IInputEnabled {
        IObject getObject();
        void setObject(IObject io);
        IObject getObject(string s);
        IUnmodifiableList/*<IObject>*/ getObjects();
    }
}
