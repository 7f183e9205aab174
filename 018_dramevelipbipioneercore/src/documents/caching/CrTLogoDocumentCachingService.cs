/*
 * Caches documents for IBwRfcSystemInfo systems and adds an xref table, a List<RsAoObjXref>, to
 * the usual content and metadata. Writes store the content, then the metadata, then append the
 * table to the same metadata file. Reads go through the base class and then load the table into
 * additionalInfo.
 */
using System;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.core.Connections.Rfc;
using dramevel.ip.bi.pioneer.common.connectivity;

namespace dramevel.ip.bi.pioneer.core.documents.caching
{
    public class CrTLogoDocumentCachingService : CrDocumentCachingService
    {
        public CrTLogoDocumentCachingService(string iSystemId, string iCacheId)
        {
            mSystemId = iSystemId;
            // The cache id used in file names is derived from the given id by
            // CoDocumentInfo.GetCacheIdForDocumentId, before the path setup that depends on it.
            mCacheId = CoDocumentInfo.GetCacheIdForDocumentId(iCacheId);
            InitCacheFolderPath();
            InitMetadataFullPath();
            InitDocumentFullPath();
            mMetaDataSerializer = new CrTLogoDocumentMetaDataSerializer();
        }

        public override bool WriteToCache(string timeStamp, CoDocumentInfo documentInfo, Object additionalInfo = null)
        {
            if (!base.WriteToCache(timeStamp, documentInfo))
            {
                return false;
            }

            mMetaDataSerializer.Write(MetaDataFullPath,
                                     TlogoProxyHelper.DateTimeToAbapString(documentInfo.LastChangedAt),
                                     documentInfo);

            if (additionalInfo == null)
            {
                return true;
            }

            // A non-null additionalInfo of any other type returns false, even though the content
            // and metadata are already written.
            if (!(additionalInfo is List<RsAoObjXref> refTable))
            {
                return false;
            }

            ((CrTLogoDocumentMetaDataSerializer)mMetaDataSerializer).Add(MetaDataFullPath,
                                                                        documentInfo.GetType().Name,
                                                                        refTable);
            return true;
        }

        public override CoDocumentInfo GetFromCache(out Object additionalInfo)
        {
            CoDocumentInfo documentInfo = base.GetFromCache(out additionalInfo);

            if (documentInfo == null)
            {
                return null;
            }

           // Runs only after a successful base read. additionalInfo is null when the metadata
           // holds no xref table, and errors parsing the metadata file are not caught here.
           additionalInfo = ((CrTLogoDocumentMetaDataSerializer)mMetaDataSerializer).ReadXrefTable(mMetDataFullPath);

            return documentInfo;
        }

        protected override CoDocumentInfo GetDocumentInfo()
        {
            return mMetaDataSerializer.ReadDocumentInfo(mMetDataFullPath, typeof(CrDocumentInfo)) as CoDocumentInfo;
        }

        protected override string GetTimeStamp()
        {
            return mMetaDataSerializer.ReadTimeStamp(mMetDataFullPath);
        }
    }
}
