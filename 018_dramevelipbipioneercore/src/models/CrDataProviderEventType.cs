namespace dramevel.ip.bi.pioneer.core.models
{
    /// <summary>
    /// Events raised while a data provider's data source and query view are assigned or removed.
    /// </summary>
    public enum CrDataProviderEventType
    {
        /// <summary>
        /// Before* events fire ahead of removal, while the old object is still present.
        /// </summary>
        BeforeDataSourceInfoRemove,
        DataSourceInfoAssigned,
        BeforeQueryViewRemove,
        QueryViewAssigned,
        RedisplayNecessary,
        DataProviderChanged,
        AxisChanged
    }
}
