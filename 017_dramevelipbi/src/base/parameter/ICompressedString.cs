using pritatix;
using pritatix.io;
using pritatix.lang;
using pritatix.net;
using pritatix.util;
namespace dramevel.ip.bi.@base.parameter {
    /// <summary>
    /// Compressed form that expands to a string.
    /// </summary>
    public interface ICompressedString {
        string getString();
    }
}
