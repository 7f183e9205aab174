using System;
using dramevel.ip.bi.pioneer.powerpoint.delegates;
using dramevel.ip.bi.pioneer.powerpoint.utils;

namespace dramevel.ip.bi.pioneer.powerpoint.ppt
{
    /// <summary>
    /// The public interface IPaPptTable
    /// </summary>
    public interface IPaPptTable
    {
        /// <summary>
        /// Raised when the format of the table changes.
        /// </summary>
        event PaTableFormatChangedEventHandler TableFormatChanged;

        /// <summary>
        /// Gets the Attribute Slide
        /// </summary>
        IPaPptSlide Slide { get; }

        /// <summary>
        /// Returns a Pa - Cell 
        /// </summary>
        /// <param name="iRow">Zero based target row</param>
        /// <param name="iCol">Zero based target column</param>
        /// <returns>Returns a Pa - Cell</returns>
        /// <exception cref="ArgumentException">If Row or Col are out of the PaPptTable range</exception>
        IPaPptCell Cell(int iRow, int iCol);

        /// <summary>
        /// Sets the table style of the table
        /// </summary>
        /// <see cref="PaConstants.TableFormat"/>
        PaConstants.TableFormat TableFormat { get; set; }

        /// <summary>
        /// Sets the Attribute cells.
        /// </summary>
        /// <param name="iValues">The Attribute values.</param>
        /// <param name="iHeaderRows">The Attribute header rows.</param>
        /// <param name="iHeaderCols">The Attribute header cols.</param>
        void SetDataCells(object[,] iValues, int iHeaderRows, int iHeaderCols);

        /// <summary>
        /// Reports whether the underlying host table object can still be used; check this before
        /// accessing a table that may have been deleted.
        /// </summary>
        bool IsTableComObjectValid();

        /// <summary>
        /// Write-only; sets whether scaling headers are shown in the table.
        /// </summary>
        bool DisplayScalingHeaders { set; }

        /// <summary>
        /// Gets the Attribute Id
        /// </summary>
        string ShapeId { get; }

        /// <summary>
        /// Gets or sets the Name of the public shape.
        /// </summary>
        string ShapeName { get; set; }

        /// <summary>
        /// Turn the special formatting of the first column and first row on or off.
        /// </summary>
        bool FirstCol { get; set; }
        bool FirstRow { get; set; }

        void Delete();

        void Select();

        /// <summary>
        /// Column count; Cell takes zero-based indexes, so the last column is ColCount - 1.
        /// </summary>
        int ColCount { get; }

        int RowCount { get; }

        /// <summary>
        /// The host's own table style object, returned as the interop type.
        /// </summary>
        Microsoft.Office.Interop.PowerPoint.TableStyle TableStyle { get; }
    }
}
