namespace dramevel.ip.bi.pioneer.common.connectivity.interfaces
{
    #region ICoObjectServiceInfo

    /// <summary>
    /// interface for DataSourceInfo and DataSource
    /// in order to gather the information about the Service -
    /// object source containing this interface can be browsed
    /// The DataSourceInfo is typically being stored in RecentFiles, the DataSource is in the xls sheet.
    /// </summary>
    public interface ICoObjectServiceInfo : ISystemInfoHolder
    {

        #region Public Properties

        /// <summary>
        /// Gets or sets the id of the service object - can be a datasource-id (backend) or a folder id
        /// </summary>
        string Id
        {
            // Holds either a data source id or a folder id, so callers cannot assume it names a
            // data source.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the boolean property saying whether the service-object has child objects
        /// </summary>
        bool HasChildren
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the browsing type of the service-object - can be fetched by the backend
        /// </summary>
        string BrowsingType
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the document version of the object when null the latest version should be fetched
        /// </summary>
        string DocVersion
        {
            // Null means the latest version is fetched.
            get;
            set;
        }

        #endregion
    }

    #endregion
}
