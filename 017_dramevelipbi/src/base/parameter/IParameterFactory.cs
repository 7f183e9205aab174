/*
 * Creates parameters from a name with an optional value as string, bool, int or double. Some
 * overloads also take a ModificationType, and the four-argument string overload adds a bool after
 * it. The factory also creates parameter lists.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
using dramevel.ip.bi.@base.service.session;
namespace dramevel.ip.bi.@base.parameter {
    public interface IParameterFactory {
        IParameter createParameter(string s);
        IParameter createParameter(string s1, string s2);
        IParameter createParameter(string s1, string s2, ModificationType mt, bool b);
        IParameter createParameter(string s, bool b);
        IParameter createParameter(string s, bool b, ModificationType mt);
        IParameter createParameter(string s, int i);
        IParameter createParameter(string s, int i, ModificationType mt);
        IParameter createParameter(string s, double d);
        IParameter createParameter(string s, double d, ModificationType mt);
        IParameterList createParameterList();
        /// <summary>
        /// Takes an ISessionAnchor, the same type that IVariableList.setup takes.
        /// </summary>
        IParameterList createParameterList(ISessionAnchor isa);
        IParameter createParameter(string s1, string s2, ModificationType mt);
    }
}
