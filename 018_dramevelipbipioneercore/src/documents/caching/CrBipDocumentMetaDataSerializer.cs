/*
 * Adds one call that returns both the timestamp and the document info from the same metadata file;
 * each part loads and parses the file separately.
 */
using System.Xml.Serialization;

using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.core.documents.caching
{
    public class CrBipDocumentMetaDataSerializer : CrDocumentMetaDataSerializer
    {
        public void Read(string iFullPath, out CoDocumentInfo oDocumentInfo, out string oTimeStamp)
        {
            oTimeStamp = ReadTimeStamp(iFullPath);
            oDocumentInfo = ReadDocumentInfo(iFullPath, typeof(CrDocumentInfo)) as CrDocumentInfo;
        }
    }
}
