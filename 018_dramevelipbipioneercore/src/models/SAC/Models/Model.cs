using System;
using Newtonsoft.Json;

namespace dramevel.ip.bi.pioneer.core.models.SAC.Models
{
    /// <summary>
    /// Inforamtion about a SAC Model
    /// </summary>
    public class Model
    {
        /// <summary>
        /// ID of the Model
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// Name of the model
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// Description of the model
        /// </summary>
        [JsonProperty("description")]
        public string Description { get; set; }

        /// <summary>
        /// Type of the model, e.g. PLANNING
        /// </summary>
        [JsonProperty("type")]
        public string Type { get; set; }

        /// <summary>
        /// Creation time of the model
        /// </summary>
        [JsonProperty("createdTime")]
        public DateTimeOffset CreatedTime { get; set; }

        /// <summary>
        /// Modification time of the model
        /// </summary>
        [JsonProperty("modifiedTime")]
        public DateTimeOffset ModifiedTime { get; set; }

        /// <summary>
        /// Creator?
        /// </summary>
        [JsonProperty("owner")]
        public string Owner { get; set; }

        /// <summary>
        /// Datasource of the model
        /// </summary>
        [JsonProperty("dataSource")]
        public ModelDataSource DataSource { get; set; }

        /// <summary>
        /// Which source system is the data of the model linked to
        /// </summary>
        [JsonProperty("systemAlias")]
        public string SystemAlias { get; set; }

        /// <summary>
        /// Type of the source system, e.g. SAP_BW, ...
        /// </summary>
        [JsonProperty("systemType")]
        public string SystemType { get; set; }

        /// <summary>
        /// List of categories of the model
        /// </summary>
        [JsonProperty("categories")]
        public string[] Categories { get; set; }

        /// <summary>
        /// List of technical query variables of the model
        /// </summary>
        [JsonProperty("technicalQueryVariables")]
        public string[] TechnicalQueryVariables { get; set; }

        /// <summary>
        /// List of supported features, e.g. CVCM, ...
        /// </summary>
        [JsonProperty("supportedFeatures")]
        public string[] SupportedFeatures { get; set; }
    }

    /// <summary>
    /// On which datasource is the model based on
    /// </summary>
    public class ModelDataSource
    {
        /// <summary>
        /// Specifies the relational data source type. Available values are BW_QUERIES, BW_DATA_PRODUCT, BW_CUBE, HANA_DATA_PRODUCT, HANA_SIMPLE (for a table, production view or SQL view), HANA_CV_SIMPLE and UNIVERSE.
        /// </summary>
        [JsonProperty("type")]
        public string Type { get; set; }

        /// <summary>
        /// HANA schema for HANA_DATA_PRODUCT, HANA_SIMPLE and HANA_CV_SIMPLE.
        /// </summary>
        [JsonProperty("schema")]
        public string Schema { get; set; }

        /// <summary>
        /// BW Infa Area for BW_CUBE; For BW Model the Initial whitespace needs to be removed to receive the ID: Example: 0AREA returns 0AREA instead of  0AREA
        /// </summary>
        [JsonProperty("package")]
        public string Package { get; set; }

        /// <summary>
        /// BW Query or HANA Techincal Object, e.g. the model definition
        /// </summary>
        [JsonProperty("object")]
        public string Object { get; set; }
    }
}
