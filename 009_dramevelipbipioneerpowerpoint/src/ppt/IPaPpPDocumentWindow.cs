namespace dramevel.ip.bi.pioneer.powerpoint.ppt
{
    /// <summary>
    /// // Interface IPaPppDocumentWindow.
    /// </summary>
    public interface IPaPptDocumentWindow
    {
        /// <summary>
        /// Gets the view.
        /// </summary>
        /// <value>The view.</value>
        IPaPptView View { get; }

        /// <summary>
        /// Gets or sets the state of the window. WindowState can be either normal, maximized, or minimized
        /// </summary>
        /// <value>The state of the window.</value>
        PpWindowState WindowState { get; set; }

        /// <summary>
        /// Gets the selection.
        /// </summary>
        /// <value>The selection.</value>
        IPaPptSelection Selection { get; }

        /// <summary>
        /// Gets the top.
        /// </summary>
        /// <value>The top.</value>
        float Top { get; }

        /// <summary>
        /// Gets the left.
        /// </summary>
        /// <value>The left.</value>
        float Left { get; }

        /// <summary>
        /// Gets or sets the height.
        /// </summary>
        /// <value>The height.</value>
        float Height { get; set; }

        /// <summary>
        /// Gets or sets the width.
        /// </summary>
        /// <value>The width.</value>
        float Width { get; set; }

        /// <summary>
        /// Gets the HWND.
        /// </summary>
        /// <value>The HWND.</value>
        int HWND { get; }

        /// <summary>
        /// Activates this instance.
        /// </summary>
        void Activate();

        /// <summary>
        /// Converts  Points Value to pixel value used by Screen
        /// </summary>
        /// <param name="iX">X Value</param>
        int PointsToScreenPixelsX(float iX);

        /// <summary>
        /// Converts  Points Value to pixel value used by Screen
        /// </summary>
        /// <param name="iY">Y Value</param>
        int PointsToScreenPixelsY(float iY);

    }
}
