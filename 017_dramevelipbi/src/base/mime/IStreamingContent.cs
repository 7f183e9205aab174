using pritatix;
using pritatix.io;
using pritatix.lang;
using pritatix.net;
using pritatix.util;
namespace dramevel.ip.bi.@base.mime {
    /// <summary>
    /// Writes its content into a binary result container. May throw IOException.
    /// </summary>
    public interface IStreamingContent {
        void provideContentStream(BinaryResultContainer b) /* throws IOException */;
    }
}
