/*
 * Reads attributes by name as object, TriStateBool, string or Character, so bool reads use a
 * three-state type.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
using dramevel.ip.bi.util;
namespace dramevel.ip.bi.@base.propertybag {
    public interface IAttributeBagReader {
        object getAttribute(string s);
        TriStateBool getAttributeBool(string s);
        string getAttributeString(string s);
        Character getAttributeChar(string s);
    }
}
