/*
 * JSON models for the people a version is shared with: a single grantee with its privilege, and a
 * wrapper that holds the list under "sharingGrantees". Each type reads and writes itself using the
 * project's shared default serializer settings.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.core.models.SAC.Versions
{

    public class SharingGrantee
    {        
        [JsonProperty("grantee")]
        public string Grantee { get; set; }

        [JsonProperty("privilege")]
        public GranteePrivilege Privilege { get; set; }

        public static SharingGrantee FromJson(string json) => JsonConvert.DeserializeObject<SharingGrantee>(json, Connections.Json.DefaultJsonSerializerSettings.Settings);

        public string ToJson() => JsonConvert.SerializeObject(this, Connections.Json.DefaultJsonSerializerSettings.Settings);
    }

    /// <summary>
    /// Wraps the list in an object so its JSON has the shape of a payload with a sharingGrantees
    /// property.
    /// </summary>
    public class SharingGrantees
    {
        [JsonProperty("sharingGrantees")]
        public List<SharingGrantee> Grantees { get; set; }

        public static SharingGrantees FromJson(string json) => JsonConvert.DeserializeObject<SharingGrantees>(json, Connections.Json.DefaultJsonSerializerSettings.Settings);

        public string ToJson() => JsonConvert.SerializeObject(this, Connections.Json.DefaultJsonSerializerSettings.Settings);

    }

}
