/*
 * Holds one recent document's id, name, extension and source system, plus a settable browsing type
 * and enabled flag, and builds the label shown for it. GetDisplayName chooses the file name, then
 * asks GetCombinationCaption for a platform caption that depends on the runtime type of
 * SystemInfo.
 */
using System.Diagnostics;

using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.common.connectivity
{
    /// <summary>
    /// Contains info about a single recent document
    /// </summary>
    [DebuggerDisplay("{nameof(DocumentId)} = {DocumentId}, SystemId  = {SystemInfo?.SystemId}")]
    public class CoRecentDocumentInfo
    {
        public ISystemInfo SystemInfo { get; }

        public string DocumentId { get; }

        public string DocumentName { get; }

        public string DocumentExtension { get; }

        public string BrowsingType { get; set; }

        public bool Enabled { get; set; }

        /// <summary>
        /// BrowsingType starts as an empty string rather than null. The persistence layer writes it
        /// only when it is non-empty, and on load it leaves this default in place when the file has
        /// no value.
        /// </summary>
        public CoRecentDocumentInfo(string id, string documentName, string documentExtension, ISystemInfo system)
        {
            DocumentId = id;
            DocumentName = documentName;
            DocumentExtension = documentExtension;
            SystemInfo = system;
            BrowsingType = "";
        }

        /// <summary>
        /// Constructor kept for backward compatibility only by Analysis Pane
        /// </summary>
        public CoRecentDocumentInfo(string id, string documentName, ISystemInfo system)
            : this(id, documentName, null, system)
        {
        }

        public string GetDisplayName(bool showPlatform)
        {
            // A blank name falls back to the id. With showPlatform true and a BOE system whose
            // SystemId is "X1", a document "Sales" reads "Sales [cap [X1]]", where cap is the
            // localized caption. Otherwise, or when no caption comes back, it reads "Sales [X1]".
            var fileName = string.IsNullOrWhiteSpace(DocumentName) ? DocumentId : DocumentName;

            if (showPlatform)
            {
                var caption = GetCombinationCaption();
                if (!string.IsNullOrWhiteSpace(caption))
                {
                    return fileName + " [" + caption + " [" + SystemInfo.SystemId + "]]";
                }
            }

            return fileName + " [" + SystemInfo.SystemId + "]";
        }

        private string GetCombinationCaption()
        {
            string caption = null;
            // Cases are tested in order and the first matching type wins. A system of any other
            // type leaves the caption null, which GetDisplayName treats as no caption.
            switch (SystemInfo)
            {
                case CoBoeSystemInfo _:
                    caption = CoLanguageOptions.GetLocalizedText("des.recent.bip", "BIP");
                    break;
                case IBwSystemInfo _:
                    caption = CoLanguageOptions.GetLocalizedText("des.recent.nw", "NW");
                    break;
                case ISacSystemInfo _:
                    caption = CoLanguageOptions.GetLocalizedText("des.recent.sac", "SAC");
                    break;
            }

            return caption;
        }
    }
}
