using System;
using System.Linq;

namespace dramevel.ip.bi.pioneer.excel.xl
{
    /// <summary>
    /// Wrapper over a workbook window; scroll, split and freeze settings apply to this window only.
    /// </summary>
    public interface IWindow
    {
        /// <summary>
        /// DisplayHeadings.
        /// </summary>
        bool DisplayHeadings { get; }

        /// <summary>
        /// DisplayWorkBookTabs.
        /// </summary>
        bool DisplayWorkbookTabs { get; }

        /// <summary>
        /// DisplayHorizontalScrollBar.
        /// </summary>
        bool DisplayHorizontalScrollBar { get; }

        /// <summary>
        /// DisplayVerticalScrollBar.
        /// </summary>
        bool DisplayVerticalScrollBar { get; }

        /// <summary>
        /// Zoom.
        /// </summary>
        object Zoom { get; set; }

        /// <summary>
        /// Rectangle of window.
        /// </summary>
        double Top { get; }
        /// <summary>
        /// Rectangle of window.
        /// </summary>
        double Left { get; }
        /// <summary>
        /// Rectangle of window.
        /// </summary>
        double Height { get; }
        /// <summary>
        /// Rectangle of window.
        /// </summary>
        double Width { get; }

        /// <summary>
        /// Set X offset of scroll.
        /// </summary>
        int ScrollColumn { get; set; }

        /// <summary>
        /// Set Y offset of scroll.
        /// </summary>
        int ScrollRow { get; set; }

        /// <summary>
        /// Set the window caption.
        /// </summary>
        object Caption { get; set; }

        /// <summary>
        /// Range from coordinate.
        /// </summary>
        object RangeFromPoint(int iX, int iY);

        /// <summary>
        /// Screen pixel from point X.
        /// </summary>
        int PointsToScreenPixelsX(int iPoint);

        /// <summary>
        /// Screen pixel from point Y.
        /// </summary>
        int PointsToScreenPixelsY(int iPoint);

        /// <summary>
        /// Is the window split?
        /// </summary>
        bool Split { get; set; }
       
        /// <summary>
        /// Is window visible?
        /// </summary>
        bool Visible { get; set; }

        /// <summary>
        /// Freeze panes.
        /// </summary>
        bool FreezePanes { get; set; }

        /// <summary>
        /// Get split col.
        /// </summary>
        int SplitColumn { get; set; }

        /// <summary>
        /// Get split row.
        /// </summary>
        int SplitRow { get; set; }

        /// <summary>
        /// Get the visible range.
        /// </summary>
        IRange VisibleRange { get; }

        /// <summary>
        /// Get the panes.
        /// </summary>
        IPanes Panes { get; }

        /// <summary>
        /// Get the current pane.
        /// </summary>
        IPane ActivePane { get; }

        /// <summary>
        /// DisplayFormulas property.
        /// </summary>
        bool ShowFormulas { get; set; }
    }
}
