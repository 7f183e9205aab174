/*
 * Read-only switches for document caching and variants. Variants have separate supported, enabled
 * and global enabled flags.
 */
namespace dramevel.ip.bi.pioneer.core.boe
{
    public interface ICrAoPluginInfoObjectWrap
    {
        bool IsDocumentCachingEnabled { get; }
        bool AreVariantsSupported { get; }
        bool AreVariantsEnabled { get; }
        bool AreGlobalVariantsEnabled { get; }
    }
}
