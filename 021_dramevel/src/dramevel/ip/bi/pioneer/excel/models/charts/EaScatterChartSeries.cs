namespace dramevel.ip.bi.pioneer.excel.models.charts
{
    /// <summary>
    ///      Reprents a chart series with a name and values.
    /// </summary>
    public class EaScatterChartSeries:EaChartSeries
    {
        public utils.EaRange XValuesRange { get; set; }
        public utils.EaRange YValuesRange { get; set; }

        /// <summary>
        /// Gets the address of the x-values of this chart series as sheet formula range address.
        /// </summary>
        public string XValueAsSheetAddress
        {
            get
            {
                // Returns an empty string only when XValuesRange is null. The constructor sets it
                // to an empty range instead.
                return CreateSheetAddress(XValuesRange);
            }
        }

        /// <summary>
        /// Gets the address of the values of this chart series as sheet formula range address.
        /// </summary>
        public string YValueAsSheetAddress
        {
            get
            {
                return CreateSheetAddress(YValuesRange);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EaScatterChartSeries"/> class.
        /// </summary>
        public EaScatterChartSeries()
        {
            // Both ranges start non-null, so the address getters build from them rather than
            // returning empty.
            XValuesRange = new utils.EaRange();
            YValuesRange = new utils.EaRange();
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public override string ToString()
        {
            return $"ScatterChartSeries - Name '{NameAsSheetAddress}', XValues '{XValueAsSheetAddress}', YValues '{YValueAsSheetAddress}'";
        }

        /// <summary>
        /// returns true, if the range represents values.
        /// </summary>
        /// <returns>true if values exist</returns>
        public override bool HasValues()
        {
            // Both axes must hold cells. A null range makes its comparison false, so the whole
            // result is false.
            return XValuesRange?.Size() > 0 && YValuesRange?.Size() > 0;
        }

        /// <summary>
        /// returns true if range is valid.
        /// A range is valid, if any names address or values address are 
        /// not empty.
        /// </summary>
        /// <returns>
        /// returns true if range is valid.
        /// A range is valid if any names address or values address are 
        /// not empty.
        /// </returns>
        public override bool IsValid()
        {
            // This overrides the values-based check: the X and Y addresses replace
            // ValuesAsSheetAddress, and any one non-blank address is enough.
            return !string.IsNullOrWhiteSpace(NameAsSheetAddress) || !string.IsNullOrWhiteSpace(XValueAsSheetAddress) || !string.IsNullOrWhiteSpace(YValueAsSheetAddress);
        }
    }
}
