/*
 * Document info object with size, file extension and client version.
 */
namespace dramevel.ip.bi.pioneer.core.boe
{
    public interface ICrDocumentInfoObjectWrap : ICrInfoObjectWrap
    {
        long Size { get; }
        string Extension { get; }
        string ClientVersion { get; }
    }
}
