/*
 * Holds the boolean flags sent as "metadataDefinition" in repository requests, with one JSON key
 * per flag. Every flag is always written, so flags left unset go out as false. Default is the
 * shared preset that ResourceRequestData attaches unless told not to.
 */
using Newtonsoft.Json;

namespace dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Model.Request.Data
{
    public class MetadataDefinition
    {
        /// <summary>
        /// Turns on 19 of the 38 flags; OwnerType, ResourceSubtype, SourceResId and the translation
        /// flags, among others, stay false. The instance is shared and its setters are public, so
        /// changing a flag on it alters the metadata definition of every request that uses Default.
        /// </summary>
        public static MetadataDefinition Default { get; } = new MetadataDefinition
        {
            Name = true,
            Description = true,
            OwnerId = true,
            CreatedBy = true,
            CreatedByDisplayName = true,
            CreatedTime= true,
            ModifiedBy = true,
            ModifiedByDisplayName = true,
            ModifiedTime = true,
            ResourceId = true,
            ResourceType = true,
            ParentResId = true,
            Auth = true,
            Access = true,
            Shared = true,
            SourceResource = true,
            AncestorInfo = true,
            AncestorResource = true,
            Properties = true
        };

        /// <summary>
        /// Each attribute fixes the JSON key, so the C# property names never reach the payload and
        /// can be renamed only if the attribute is kept.
        /// </summary>
        [JsonProperty("name")]
        public bool Name { get; set; }
        [JsonProperty("description")]
        public bool Description { get; set; }
        [JsonProperty("ownerId")]
        public bool OwnerId { get; set; }
        /// <summary>
        /// Not part of Default, so it is sent as false unless set on a separate instance.
        /// </summary>
        [JsonProperty("ownerType")]
        public bool OwnerType { get; set; }
        [JsonProperty("createdBy")]
        public bool CreatedBy { get; set; }
        [JsonProperty("createdByDisplayName")]
        public bool CreatedByDisplayName { get; set; }
        [JsonProperty("createdTime")]
        public bool CreatedTime { get; set; }
        [JsonProperty("modifiedBy")]
        public bool ModifiedBy { get; set; }
        [JsonProperty("modifiedByDisplayName")]
        public bool ModifiedByDisplayName { get; set; }
        [JsonProperty("modifiedTime")]
        public bool ModifiedTime { get; set; }
        [JsonProperty("resourceType")]
        public bool ResourceType { get; set; }
        [JsonProperty("resourceSubtype")]
        public bool ResourceSubtype { get; set; }
        [JsonProperty("resourceId")]
        public bool ResourceId { get; set; }
        [JsonProperty("parentResId")]
        public bool ParentResId { get; set; }
        [JsonProperty("ancestorResource")]
        public bool AncestorResource { get; set; }
        [JsonProperty("sourceResId")]
        public bool SourceResId { get; set; }
        [JsonProperty("sourceResource")]
        public bool SourceResource { get; set; }
        [JsonProperty("mobileSupport")]
        public bool MobileSupport { get; set; }
        [JsonProperty("access")]
        public bool Access { get; set; }
        [JsonProperty("accessExt")]
        public bool AccessExt { get; set; }
        [JsonProperty("updateCounter")]
        public bool UpdateCounter { get; set; }
        [JsonProperty("ancestorInfo")]
        public bool AncestorInfo { get; set; }
        [JsonProperty("isRemote")]
        public bool IsRemote { get; set; }
        [JsonProperty("capability")]
        public bool Capability { get; set; }
        [JsonProperty("auth")]
        public bool Auth { get; set; }
        [JsonProperty("packageId")]
        public bool PackageId { get; set; }
        [JsonProperty("properties")]
        public bool Properties { get; set; }
        /// <summary>
        /// The JSON key is "origLangu", which differs from the property name.
        /// </summary>
        [JsonProperty("origLangu")]
        public bool OrigLanguage { get; set; }
        [JsonProperty("translationEnabled")]
        public bool TranslationEnabled { get; set; }
        [JsonProperty("featured")]
        public bool Featured { get; set; }
        [JsonProperty("favResId")]
        public bool FavResId { get; set; }
        [JsonProperty("shared")]
        public bool Shared { get; set; }
        [JsonProperty("shareResId")]
        public bool ShareResId { get; set; }
        [JsonProperty("exceptionNotThrownForNoAccess")]
        public bool ExceptionNotThrownForNoAccess { get; set; }
        /// <summary>
        /// Data, EpmObjectData, Texts and Views, the last four flags, are all false in Default.
        /// </summary>
        [JsonProperty("data")]
        public bool Data { get; set; }
        [JsonProperty("epmObjectData")]
        public bool EpmObjectData { get; set; }
        [JsonProperty("texts")]
        public bool Texts { get; set; }
        [JsonProperty("views")]
        public bool Views { get; set; }
    }
}
