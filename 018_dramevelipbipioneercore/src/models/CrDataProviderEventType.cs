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
        AxisChanged,
        /// <summary>
        /// Changes of a data provider's properties, description, options, operator, workbook or
        /// current model, which the grid, the information pane and the table design listen for.
        /// </summary>
        PROPERTIES_CHANGED,
        INVALIDATE_INITIAL_SELECTION,
        UpdateProperties,
        Description,
        Options,
        OPERATOR_CHANGED,
        WORKBOOK_CHANGED,
        CURRENTMODEL_CHANGED,
        onDataProviderNotReady,
        InputEnabledStateUpdated,
        ResultSetReset
    }
}
