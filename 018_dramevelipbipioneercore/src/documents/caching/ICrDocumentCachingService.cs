using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.messagehandling;

namespace dramevel.ip.bi.pioneer.core.documents.caching
{
    using DrameVel.Cof.Core.Interfaces;

    /// <summary>
    /// This class provides access to a local hidden cached version of documents. It is used to check if the local document is up to date
    /// and to save and retrieve the document and the additional info. 
    /// </summary>
    public interface ICrDocumentCachingService
    {
        /// <summary>
        /// Settable, so the protection service can be injected after construction.
        /// </summary>
        IDataProtectionService DataProtectionService { get; set; }

        /// <summary>
        /// Check if cache has the latest document version.
        /// </summary>
        /// <param name="iLastChangedAtServer">The server timestamp of the last modification of the document.</param>
        /// <returns>Returns true if cache is up to date.</returns>
        bool IsCacheUpToDate(string iLastChangedAtServer);

        /// <summary>
        /// Get the document from cache. 
        /// </summary>
        /// <param name="additionalInfo">Optional additional info object which could be loaded from the cache.</param>
        /// <returns>Returns a document info object from cache. If something goes wrong null will be returned.</returns>
        CoDocumentInfo GetFromCache(out object additionalInfo);

        /// <summary>
        /// Writes the document to cache.
        /// </summary>
        /// <param name="timeStamp">The time stamp of the file to be saved in cache</param>
        /// <param name="documentInfo">Document info to be saved to cache.</param>
        /// <param name="additionalInfo">An optional object to be written to cache.</param>
        /// <returns>True if successful.</returns>
        bool WriteToCache(string timeStamp, CoDocumentInfo documentInfo, object additionalInfo = null);

        /// <summary>
        /// Turns the server's last-changed value into the form used by IsCacheUpToDate and
        /// WriteToCache.
        /// </summary>
        string GetTimestampForServer(string lastChangedAtServer);
    }
}
