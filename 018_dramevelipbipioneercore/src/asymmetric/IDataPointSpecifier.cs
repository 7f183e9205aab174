namespace dramevel.ip.bi.pioneer.core.asymmetric {
    /// <summary>
    /// Defines behavior for specifying a data point.
    /// </summary>
    public interface IDataPointSpecifier {
        /// <summary>
        /// Read-write; Sets or gets the data point that should be retrieved from the data provider.
        /// </summary>
        IDataPoint DataPoint { get; set; }
    }
}
