using System.Collections.Generic;
using dramevel.ip.bi.bics.dataaccess.consumer;
using dramevel.ip.bi.bics.dataaccess.consumer.km;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils.debug;
using dramevel.ip.bi.pioneer.core.models.tabledesign;
using Axis = dramevel.ip.bi.bics.dataaccess.@base.constants.Axis;
using ThresholdList = java.util.List;
using TupleList = java.util.List;

namespace dramevel.ip.bi.pioneer.core.models.grid.cell
{
    /// <summary>
    /// Common contract for every cell of the grid model, covering position, spanning, styling,
    /// paste support and table design operations.
    /// </summary>
    public interface ICrGridCell
        : ICoDebugSupport,
          ICoModel, ICoModelPasteable
    {
        /// <summary>
        /// Grid that owns this cell.
        /// </summary>
        ICrGrid Grid
        { get; set; }

        /// <summary>
        /// Column position of the cell within the grid.
        /// </summary>
        int GridColumn
        { get; set; }

        /// <summary>
        /// Row position of the cell within the grid.
        /// </summary>
        int GridRow
        { get; set; }

        bool IsPivoted
        { get; set; }

        /// <summary>
        /// Set when the cell holds a value that was rejected as invalid.
        /// </summary>
        bool HasInvalidValue
        { get; set; }

        /// <summary>
        /// Number of rows covered when the cell spans; kept consistent with the span anchor flags.
        /// </summary>
        int RowSpan
        { get; set; }

        int ColSpan
        { get; set; }

        /// <summary>
        /// True for the cell where a column span starts; the other cells of the span refer to it
        /// through ColSpanStartCell.
        /// </summary>
        bool IsColumnSpanAnchor
        { get; set; }

        /// <summary>
        /// True for the cell where a row span starts; the other cells of the span refer to it
        /// through RowSpanStartCell.
        /// </summary>
        bool IsRowSpanAnchor
        { get; set; }

        CrSpanState ColSpanState
        { get; set; }

        CrSpanState RowSpanState
        { get; set; }

        CrGridCellType CellType
        { get; set; }

        CrValueType ValueType
        { get; set; }

        bool IsEmphasized
        { get; set; }

        CrGenericSemanticCellStyle SemanticStyle
        { get; set; }

        /// <summary>
        /// First cell of the column span this cell belongs to.
        /// </summary>
        ICrGridCell ColSpanStartCell
        { get; set; }

        /// <summary>
        /// First cell of the row span this cell belongs to.
        /// </summary>
        ICrGridCell RowSpanStartCell
        { get; set; }

        CrGenericAlignment VerticalAlignment
        { get; set; }

        CrGenericAlignment HorizontalAlignment
        { get; set; }

        string Text
        { get; set; }

        bool IsTextWrapped
        { get; set; }

        Axis AxisName
        { get; set; }

        Presentation Presentation
        { get; set; }

        string Comment
        { get; set; }

        /// <summary>
        /// Write-only; the value read back is derived through GetStyleClassCustom.
        /// </summary>
        string StyleClassCustom
        { set; }

        string Formula
        { get; set; }

        /// <summary>
        /// Role of the cell in the table design; UNKNOWN while not yet resolved.
        /// </summary>
        CrTdCellType TdCellType
        { get; }

        /// <summary>
        /// True when the cell lies in a new planning line rather than in the query result.
        /// </summary>
        bool IsInNewLine
        { get; }

        /// <summary>
        /// Reset transient properties
        /// </summary>
        void reset();

        /// <summary>
        /// Records the column span length and whether this cell is the anchor where the span
        /// starts.
        /// </summary>
        void setColSpanOrigin(int span, bool isAnchor);

        /// <summary>
        /// Records the row span length and whether this cell is the anchor where the span starts.
        /// </summary>
        void setRowSpanOrigin(int span, bool isAnchor);

        /// <summary>
        /// Returns an object describing what should get pasted, and at which cells.
        /// Returns null if this cell does not support paste.
        /// </summary>
        /// <param name="iPasteInfo">Description of the data to paste</param>
        /// <returns>null, if paste is not supported, or the result of the paste</returns>
        CoPasteLocations GetPasteLocations(CoPasteInfo iPasteInfo);

        /// <summary>
        /// Calculate the display state of an alerting cell.
        /// </summary>
        /// <param name="iThresholds"></param>
        void CalculateAlertThresholds(ThresholdList iThresholds);

        /// <summary>
        /// check whether the cell belongs to a new line
        /// </summary>
        /// <returns>true, if the cell is in a new line; otherwise, false</returns>
        bool CellBelongsToNewLine();

        /// <summary>
        /// determines the style class of the cell
        /// </summary>
        /// <param name="iCorrectedGridRow">grid row</param>
        /// <param name="iTableDesignMatrix">table design matrix</param>
        /// <param name="iMasterCellStyle">space separator table design cell</param>
        /// <returns>cell style class or null, if none can be derived</returns>
        string GetStyleClassCustom(int iCorrectedGridRow, ITableDesignMatrix iTableDesignMatrix = null, ITdCellStyle iMasterCellStyle = null);


        /// <summary>
        /// The Documents Accessor of the cell.
        /// </summary>
        IDocumentsEnabled DocumentsEnabled
        { get; set; }

        /// <summary>
        /// Is the HasDocument metadata flag set on the master data member of this cell.
        /// Note that this flag does not say anything about the cells actual documents.
        /// </summary>
        bool HasDocumentSymbolContent
        { get; set; }

        /// <summary>
        /// Removes the current cell based on specified operation by calling table design API. 
        /// </summary>
        /// <param name="iOperation"> Which should be removed. </param>
        /// <returns></returns>
        bool RemoveOperation(ITableDesignOperation iOperation);

        /// <summary>
        /// Checks whether it is possible to insert element to table design based on other line.
        /// </summary>
        /// <param name="iPosition">Position of cell in line</param>
        /// <param name="isTwin">Info whether cell is member object or whether is member object twin</param>
        /// <returns>True if element can be inserted, false otherwise</returns>
        bool InsertLine(TdPosition iPosition, bool isTwin);

        /// <summary>
        /// Gets info about axis member related to this cell
        /// </summary>
        /// <returns>Info text</returns>
        string GetContextInfo(bool iIsTwin);

        /// <summary>
        /// Gets scope text for axis member related to this cell
        /// </summary>
        /// <returns>Scope texts</returns>
        List<string> GetScopeTexts(bool iIsTwin);

        /// <summary>
        /// Tells whether the line of this cell on the given axis is a virtual line of the table
        /// design.
        /// </summary>
        bool IsVirtualAxisLine(TdAxis axis);

        /// <summary>
        /// Table design line of this cell on the given axis, for applying or removing operations.
        /// </summary>
        ITableDesignSemanticLineModifiable GetTableDesignLineOnAxis(TdAxis axis);

        /// <summary>
        /// True when a style operation has been applied to this cell.
        /// </summary>
        bool HasStyleOperation();

        /// <summary>
        /// True when a line operation has been applied to this cell.
        /// </summary>
        bool HasLineOperation();

        /// <summary>
        /// Style operations applied to this cell.
        /// </summary>
        TupleList GetAppliedStyleOperations();

        /// <summary>
        /// All table design operations applied to this cell.
        /// </summary>
        TupleList GetAppliedOperations();

        /// <summary>
        /// Line operations applied to the lines through this cell.
        /// </summary>
        List<CrGridCell2.SLineOperation> GetLineOperations();

        /// <summary>
        /// True when the cell lies on a virtual line.
        /// </summary>
        bool IsOnVirtualLine
        { get; }

        /// <summary>
        /// True when the cell itself is virtual; changed only through SetIsVirtual.
        /// </summary>
        bool IsVirtual
        { get; }

        /// <summary>
        /// Marks the cell as virtual or not.
        /// </summary>
        void SetIsVirtual(bool iIsVirtual);

        /// <summary>
        /// Filler cell is a special MemberObject cell displaying '*'.
        /// </summary>
        bool IsFillCell
        { get; set; }
    }
}
