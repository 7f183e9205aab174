/*
 * Has the same shape as IEventRegistrationEnumeration but over IParameter: collection queries,
 * array copies and enumeration-style stepping.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
namespace dramevel.ip.bi.@base.parameter {
    public interface IParameterEnumeration {
        int size();
        bool isEmpty();
        bool contains(IParameter ip);
        IParameter[] toArray();
        IParameter[] toArray(IParameter[] iparr);
        bool hasMoreElements();
        IParameter nextElement();
    }
}
