using BusinessObjects.DSWS.BIPlatform.Desktop;

namespace dramevel.ip.bi.pioneer.core.boe
{
    /// <summary>
    /// Wraps an info object with access to its custom properties and to the variable merge setting.
    /// </summary>
    public interface ICrAoInfoObjectWrap : ICrInfoObjectWrap
    {
        /// <summary>
        /// Add a new or reuse an existing CustomProperties fragment.
        /// </summary>
        /// <param name="customProperties">The CustomProperties fragment to add.</param>
        bool CustomPropertiesAdd(CustomProperties customProperties);

        /// <summary>
        /// Gets the value if variables are getting merged in the report
        /// </summary>
        bool? MergeVariables { get; }

        /// <summary>
        /// Add a new or update an existing CustomProperty from a CustomProperties.
        /// </summary>
        /// <param name="nameId">The name / ID of the CustomProperty.</param>
        /// <param name="value">The new value.</param>
        bool CustomPropertyAddOrUpdate(string nameId, string value);
    }
}
