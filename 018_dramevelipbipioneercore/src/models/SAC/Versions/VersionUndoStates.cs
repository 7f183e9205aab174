using Newtonsoft.Json;

namespace dramevel.ip.bi.pioneer.core.models.SAC.Versions
{
    /// <summary>
    /// List of undo states for a version
    /// </summary>
    public class VersionUndoStates
    {
        /// <summary>
        /// List with undo states for the version action
        /// </summary>
        [JsonProperty("undoStates")]
        public System.Collections.Generic.List<VersionUndoState> UndoStates { get; set; }

        /// <summary>
        /// Convert from json
        /// </summary>
        public static VersionUndoStates FromJson(string json) => Newtonsoft.Json.JsonConvert.DeserializeObject<VersionUndoStates>(json, core.Connections.Json.DefaultJsonSerializerSettings.Settings);

        /// <summary>
        /// Convert to json
        /// </summary>
        public string ToJson() => Newtonsoft.Json.JsonConvert.SerializeObject(this, core.Connections.Json.DefaultJsonSerializerSettings.Settings);
    }
}
