using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.Connections;
using Newtonsoft.Json;

namespace dramevel.ip.bi.pioneer.core.models.SAC.Versions
{
    /// <summary>
    /// Undo/Redo State for a version action
    /// </summary>
    public class VersionUndoState
    {
        /// <summary>
        /// Id, used to undo/redo to a specific state
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// User who perfomed the action
        /// </summary>
        [JsonProperty("user")]
        public string User { get; set; }

        /// <summary>
        /// Description of the action (e.g. copy, delete, ...)
        /// Currently translated before being provided in the API
        /// </summary>
        [JsonProperty("description")]
        public string Description { get; set; }

        /// <summary>
        /// Description for the action using either the actual description OR 
        /// an Unknown Action+translation, if there is no description
        /// Description was previously not transmitted through, 
        /// but through the API as annotation,
        /// so we could have this situation, which is not expected
        /// </summary>
        public string DisplayDescription
        {
            // Falls back to a localized label rather than returning null or blank, so the history
            // list always has text to show even when the service sends no description.
            get
            {
                // Whitespace-only descriptions count as missing, so a description of "  " also
                // shows the fallback label.
                if (!string.IsNullOrWhiteSpace(Description))
                {
                    return Description;
                }
                else
                {
                    // The second argument is the default text used under the key
                    // "lbl.SacVersPane.HistoryUnknActn".
                    return CoLanguageOptions.GetLocalizedText("lbl.SacVersPane.HistoryUnknActn", "Unknown Action");
                }
            }
        }

        /// <summary>
        /// Current action?
        /// </summary>
        [JsonProperty("isCurrent")]
        public bool IsCurrent { get; set; }
    }
}
