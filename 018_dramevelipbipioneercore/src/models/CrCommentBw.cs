/*
 * A comment tied to a document by number and ID, with row, column and processed state that can
 * change. Each constructor call takes the next virtual key from the session for the base, so every
 * instance gets its own key. DocumentId and Id are fixed at construction, and MimeType starts as
 * TXT.
 */
using System;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.selector;
using dramevel.ip.bi.pioneer.core.utils;
using Newtonsoft.Json.Linq;

namespace dramevel.ip.bi.pioneer.core.models
{
    public class CrCommentBw : CrComment, ICrCommentBw
    {
        public CrCommentBw(ICrDataProvider iDataProvider, int iDocumentId, String iId) : base(iDataProvider,
                                                                                              CrSession.Instance
                                                                                                       .GetNextVirtualKey()
        )
        {
            DocumentId = iDocumentId;
            Id = iId;
            MimeType = CrDocumentApplicationService.MimeType.TXT;
        }

        public int Row { get; set; }

        public int Column { get; set; }

        /// <summary>
        /// These are get-only and set only in the constructor, so they identify the comment for its
        /// whole life.
        /// </summary>
        public int DocumentId { get; }

        public String Id { get; }

        public bool Processed { get; set; }

        public CrDocumentApplicationService.MimeType MimeType { get; set; }
    }
}
