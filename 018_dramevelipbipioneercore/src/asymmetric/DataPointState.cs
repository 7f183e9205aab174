namespace dramevel.ip.bi.pioneer.core.asymmetric {
    /// <summary>
    /// Defines constants indicating the state of a data point.
    /// </summary>
    public enum DataPointState {
        /// <summary>
        /// The data provider did not return data.
        /// </summary>
        NoDataAvailable,
        /// <summary>
        /// One or more issues occurred while loading the data point.
        /// </summary>
        Error,
    }
}
