using System;
using dramevel.ip.bi.pioneer.powerpoint.utils;

namespace dramevel.ip.bi.pioneer.powerpoint.ppt
{
    /// <summary>
    /// Interface IPaPppShapes.
    /// </summary>
    public interface IPaPptShapes : System.Collections.IEnumerable
    {
        /// <summary>
        /// Gets a value indicating whether this <see cref="IPaPptShapes" /> is title.
        /// </summary>
        bool HasTitle { get; }

        /// <summary>
        /// Gets the Attribute Title.
        /// </summary>
        IPaPptShape Title { get; }

        /// <summary>
        /// Adds the textbox.
        /// </summary>
        /// <param name="iLeft">The Left.</param>
        /// <param name="iTop">The Top.</param>
        /// <param name="iWidth">Width of the  shape.</param>
        /// <param name="iHeight">Height of the  shape.</param>
        /// <returns>IPaPppShape.</returns>
        IPaPptShape AddTextbox(float iLeft, float iTop, float iWidth, float iHeight);

        /// <summary>
        /// Adds a table.
        /// </summary>
        /// <param name="iRows">Number of Rows</param>
        /// <param name="iCols">Number of Columns</param>
        /// <param name="iLeft">Left position</param>
        /// <param name="iTop">Top position</param>
        /// <param name="iWidth">Width</param>
        /// <param name="iHeight">Height</param>
        /// <returns>The new table.</returns>
        IPaPptTable AddTable(int iRows, int iCols, float iLeft, float iTop, float iWidth, float iHeight);

        /// <summary>
        /// Adds a table.
        /// </summary>
        /// <param name="iRows">Number of Rows</param>
        /// <param name="iCols">Number of Columns</param>
        /// <param name="iLeft">Left position</param>
        /// <param name="iTop">Top position</param>
        /// <param name="iWidth">Width</param>
        /// <param name="iHeight">Height</param>
        /// <param name="iStyleId">Style ID</param>
        /// <returns>The new table.</returns>
        IPaPptTable AddTable(int iRows, int iCols, float iLeft, float iTop, float iWidth, float iHeight, string iStyleId);

        /// <summary>
        /// Adds a chart.
        /// </summary>
        /// <param name="iChartType">
        /// Type of the  chart.
        /// </param>
        /// <param name="iLeft">Left position</param>
        /// <param name="iTop">Top position</param>
        /// <param name="iWidth">Width</param>
        /// <param name="iHeight">Height</param>
        /// <returns>The Attribute IPaPppShape.</returns>
        IPaPptChart AddChart(PaConstants.PaChartType iChartType, float iLeft = float.NaN, float iTop = float.NaN, float iWidth = float.NaN, float iHeight = float.NaN);

        /// <summary>
        /// Paste Chart <see cref="IPaPptChart"/> from clipboard.
        /// </summary>
        /// <returns>The <see cref="IPaPptChart"/></returns>
        IPaPptChart PasteChartFromClipboard();

        /// <summary>
        /// Adds the shape.
        /// </summary>
        /// <param name="iLeft">The Left.</param>
        /// <param name="iTop">The Top.</param>
        /// <param name="iWidth">Width of the  shape.</param>
        /// <param name="iHeight">Height of the  shape.</param>
        /// <param name="iColor">Color of the  shape.</param>
        /// <returns>The Attribute IPaPppShape.</returns>
        IPaPptShape AddShape(float iLeft, float iTop, float iWidth, float iHeight,
                                    System.Drawing.Color iColor);

        /// <summary>
        /// Selects all.
        /// </summary>
        void SelectAll();

        /// <summary>
        /// Pastes this instance.
        /// </summary>
        /// <returns>IPaPptShapeRange.</returns>
        IPaPptShapeRange Paste();

        /// <summary>
        /// Gets the Attribute Count.
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Range
        /// </summary>
        IPaPptShapeRange Range(Object index);

        /// <summary>
        /// Gets the IPaPptShape this[int iIndex].
        /// </summary>
        /// <value>The Attribute IPaPptShape this[int].</value>
        IPaPptShape this[int iIndex] { get; }

        /// <summary>
        /// Gets the IPaPptShape this[string iName].
        /// </summary>
        /// <value>The Attribute IPaPptShape this[string].</value>
        IPaPptShape this[string iName] { get; }
    }
}
