/*
 * Builds link reference strings through three overloads, one driven by an IEventParameterWriter,
 * plus a useURParameter flag.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
namespace dramevel.ip.bi.@base.parameter {
    public interface IAction {
        string getLinkReference(bool b);
        string getLinkReference(string s, bool b);
        string getLinkReference(IEventParameterWriter iepw);
        bool useURParameter();
    }
}
