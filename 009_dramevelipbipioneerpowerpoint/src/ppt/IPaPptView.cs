namespace dramevel.ip.bi.pioneer.powerpoint.ppt
{
    /// <summary>
    /// Interface IPaPptView.
    /// </summary>
    public interface IPaPptView
    {
        /// <summary>
        /// Gotoes the specified i index.
        /// </summary>
        /// <param name="iIndex">The i index.</param>
        void GotoSlide(int iIndex);

        /// <summary>
        /// Pastes the special.
        /// </summary>
        /// <param name="iDataType">Type of the data.</param>
        /// <param name="iDisplayAsIcon">if set to <c>true</c> [display as icon].</param>
        /// <param name="iIconFileName">Name of the icon file.</param>
        /// <param name="iIconIndex">Index of the icon.</param>
        /// <param name="iIconLabel">The icon label.</param>
        /// <param name="iLink">iIf set to <c>true</c> [link].</param>
        void PasteSpecial(PaPpPasteDataType iDataType, bool iDisplayAsIcon, string iIconFileName, int iIconIndex, string iIconLabel, bool iLink);
    }
}
