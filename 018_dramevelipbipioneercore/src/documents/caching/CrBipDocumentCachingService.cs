/*
 * Caches documents for CoBoeSystemInfo systems. The constructor fixes the cache folder and file
 * paths from a runtime id and a cache id. The base class stores the document content, and a
 * CrBipDocumentMetaDataSerializer reads and writes the XML metadata file beside it.
 */
using System;
using System.Xml.Serialization;
using dramevel.ip.bi.pioneer.common.connectivity;

namespace dramevel.ip.bi.pioneer.core.documents.caching
{
    public class CrBipDocumentCachingService : CrDocumentCachingService
    {
        public CrBipDocumentCachingService(string iSystemId, string iCacheId)
        {
            mSystemId = iSystemId;
            mCacheId = iCacheId;

            InitCacheFolderPath();
            InitMetadataFullPath();
            InitDocumentFullPath();

            mMetaDataSerializer = new CrBipDocumentMetaDataSerializer();
        }

        protected override CoDocumentInfo GetDocumentInfo()
        {
            // Asks for a CrDocumentInfo element; the serializer falls back to an element named
            // after the base type when that name is absent.
            return mMetaDataSerializer.ReadDocumentInfo(mMetDataFullPath, typeof(CrDocumentInfo)) as CrDocumentInfo;
        }

        protected override string GetTimeStamp()
        {
            return mMetaDataSerializer.ReadTimeStamp(mMetDataFullPath);
        }

        public override bool WriteToCache(string timeStamp, CoDocumentInfo documentInfo, Object additionalInfo = null)
        {
            if (!base.WriteToCache(timeStamp, documentInfo))
            {
                // When the content could not be cached (for example, when Document is null or
                // empty), no metadata file is written. Otherwise the metadata timestamp comes from
                // documentInfo.LastChangedAt, turned into an ABAP-format string.
                return false;
            }
            ((CrBipDocumentMetaDataSerializer)mMetaDataSerializer).Write(MetaDataFullPath,
                                                                         Connections.Rfc.TlogoProxyHelper.DateTimeToAbapString(documentInfo.LastChangedAt),
                                                                         documentInfo);
            return true;
        }
    }
}
