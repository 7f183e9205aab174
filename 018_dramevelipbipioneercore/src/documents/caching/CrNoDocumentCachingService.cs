/*
 * Every call succeeds without touching the disk: reads find nothing, the cache is never current,
 * and writes report success.
 */
using System;
using DrameVel.Cof.Core.Interfaces;
using dramevel.ip.bi.pioneer.common.connectivity;

namespace dramevel.ip.bi.pioneer.core.documents.caching
{
    /// <summary>
    /// Does nothing at all - basically a null object to simplify checks.
    /// </summary>
    public class CrNoDocumentCachingService : ICrDocumentCachingService
    {
        public IDataProtectionService DataProtectionService { get; set; }

        public bool IsCacheUpToDate(string iLastChangedAtServer)
        {
            return false;
        }
        
        public CoDocumentInfo GetFromCache(out object additionalInfo)
        {
            additionalInfo = null;
            return null;
        }

        public bool WriteToCache(string timeStamp, CoDocumentInfo documentInfo, Object additionalInfo = null)
        {
            // Returns true although nothing is stored, so a write is never reported as failed.
            return true;
        }

        public string GetTimestampForServer(string lastChangedAtServer)
        {
            // Empty string, the same value the base class returns for invalid metadata.
            return "";
        }
    }
}
