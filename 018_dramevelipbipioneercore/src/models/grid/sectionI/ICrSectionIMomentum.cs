using dramevel.ip.bi.pioneer.core.models.grid.axis;

namespace dramevel.ip.bi.pioneer.core.models.grid.sectionI
{
    /// <summary>
    /// Title state of the grid, laid out by columns or by rows depending on the momentum.
    /// </summary>
    public interface ICrSectionIMomentum
    {
        /// <summary>
        /// Set when master data documents exist.
        /// </summary>
        bool HasMasterDataDocuments
        { get; set; }

        /// <summary>
        /// Set when metadata documents exist.
        /// </summary>
        bool HasMetaDataDocuments
        { get; set; }

        /// <summary>
        /// Get the CrTitleState for all columns or all rows, depending on the momentum while
        /// taking split cells (Anchor Cells) into account.
        /// </summary>
        /// <param name="includeAnchors">If false, assume that no split cells exist</param>
        /// <returns>Array of CrTitleStates indexed by col for simple momentum or row for complex momentum</returns>
        CrTitleState[] getTitleStatesCore(bool includeAnchors);

        /// <summary>
        /// Get the CrTitleState for all columns or all rows, depending on the momentum. Only return the states for 
        /// the new line cells, to CrTitleState[] getTitleStatesCore(bool includeAnchors) for getting the implementation
        /// including spans (anchors) and the core matrix. 
        /// </summary>
        CrTitleState[] getTitleStatesNewLines(bool includeAnchors);

        /// <summary>
        /// Initialize, plus allow the new line adapter to plug in.
        /// </summary>
        void initialize();

        /// <summary>
        /// Dynamic attribute information of the axis.
        /// </summary>
        CrAxisDynamicAttributesInfo getAxisInfo();

        /// <returns> if the complete result is filled (e.g. not all requested data is available already) </returns>
        bool isFilled();
    }
}
