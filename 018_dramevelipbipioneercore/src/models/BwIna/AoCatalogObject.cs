using System.Collections.Generic;
using Newtonsoft.Json;

namespace dramevel.ip.bi.pioneer.core.models.BwIna
{
    /// <summary>
    /// Information about a catalog resource
    /// </summary>
    public class AoCatalogObject
    {
        /// <summary>
        /// Name of the catalog resource
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// Description of the catalog resource
        /// </summary>
        [JsonProperty("description")]
        public string Description { get; set; }

        /// <summary>
        /// catalog of the catalog resource
        /// </summary>
        [JsonProperty("catalog")]
        public string Catalog { get; set; }
    }

    /// <summary>
    /// JSON mapping class is returned in result field in case of successful processing.
    /// </summary>
    public class AoCatalogResult
    {
        /// <summary>
        /// List of catalog items
        /// </summary>
        [JsonProperty("result")]
        public List<AoCatalogObject> Result { get; set; }
    }
}
