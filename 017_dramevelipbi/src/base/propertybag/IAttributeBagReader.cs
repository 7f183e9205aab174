using pritatix;
using pritatix.io;
using pritatix.lang;
using pritatix.net;
using pritatix.util;
using dramevel.ip.bi.util;
namespace dramevel.ip.bi.@base.propertybag {
    /// <summary>
    /// Reads attributes either untyped or as a specific type.
    /// </summary>
    public interface IAttributeBagReader {
        object getAttribute(string s);
        TriStateBool getAttributeBool(string s);
        string getAttributeString(string s);
        Character getAttributeChar(string s);
    }
}
