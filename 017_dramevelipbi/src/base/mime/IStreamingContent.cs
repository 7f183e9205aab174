/*
 * Fills a BinaryResultContainer with content. The throws note marks IOException as possible.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
namespace dramevel.ip.bi.@base.mime {
    public interface IStreamingContent {
        void provideContentStream(BinaryResultContainer b) /* throws IOException */;
    }
}
