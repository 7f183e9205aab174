/*
 * Exception for a document that the server reports as missing. It requires a non-blank document
 * id, throwing ArgumentNullException otherwise, and lets callers attach the document name and
 * platform afterwards.
 */
using System;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;

namespace dramevel.ip.bi.pioneer.core.Exceptions
{
    public class DocumentNotFoundOnServerException : Exception
    {
        public string DocumentName { get; set; }
        public string DocumentId { get; set; }
        public ISystemInfo Platform { get; set; }

        public DocumentNotFoundOnServerException(string documentId, string msg=null) : base(msg)
        {
            if (String.IsNullOrWhiteSpace(documentId))
            {
                throw new ArgumentNullException("documentId");
            }

            DocumentId = documentId;
        }
    }
}
