namespace dramevel.ip.bi.pioneer.excel.models.charts
{
    /// <summary>
    ///      Reprents a chart series with a name and values.
    /// </summary>
    public class EaBubbleChartSeries : EaScatterChartSeries
    {
        public utils.EaRange BubblesSizesRange { get; set; }

        /// <summary>
        /// Gets the address of the bubbles sizes of this chart series as sheet formula range address.
        /// </summary>
        public string BubblesSizeAsSheetAddress
        {
            get
            {
                return CreateSheetAddress(BubblesSizesRange);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EaBubbleChartSeries"/> class.
        /// </summary>
        public EaBubbleChartSeries()
        {
            // The X and Y ranges are set by the base constructor, which runs first.
            BubblesSizesRange = new utils.EaRange();
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public override string ToString()
        {
            return $"BubbleChartSeries - Name '{NameAsSheetAddress}', XValues '{XValueAsSheetAddress}', YValues '{YValueAsSheetAddress}', BubblesSize '{BubblesSizeAsSheetAddress}'";
        }

        /// <summary>
        /// returns true, if the range represents values.
        /// </summary>
        /// <returns>true if values exist</returns>
        public override bool HasValues()
        {
            // All three ranges must be non-empty: X and Y through the base check, plus the bubble
            // sizes.
            return base.HasValues() && BubblesSizesRange?.Size() > 0;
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
            // This is stricter than the base rule. The bubble sizes address must be non-blank in
            // addition to one of name, X or Y.
            return base.IsValid() && !string.IsNullOrWhiteSpace(BubblesSizeAsSheetAddress);
        }
    }
}
