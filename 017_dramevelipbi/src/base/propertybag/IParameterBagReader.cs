/*
 * Reads parameters by name. It offers two existence checks, a single getter, a name array and the
 * full IParameterList.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
using dramevel.ip.bi.@base.parameter;
namespace dramevel.ip.bi.@base.propertybag {
    public interface IParameterBagReader {
        bool existsAnyParameter(string s);
        bool existsParameter(string s);
        dramevel.ip.bi.@base.parameter.IParameter getParameter(string s);
        string[] getParameterNames();
        IParameterList getParameters();
    }
}
