namespace BiControls.Views.Controls
{
    /// <summary>
    ///     Source type for the prompts summary view split button
    /// </summary>
    public enum SplitButtonSourceType
    {
        /// <summary>
        /// Selector is the first member and therefore the default source type.
        /// </summary>
        Selector,
        RangeSelector,
        AddLines
    }
}
