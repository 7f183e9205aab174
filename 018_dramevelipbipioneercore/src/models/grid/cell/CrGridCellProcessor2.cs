/*
 * Copies the state of a query view pivot cell into a grid cell in one static pass. ProcessGridCell
 * first sets the axis, the text and the virtual flag, and may replace the text with one from the
 * table design. It then sets spans, value type, semantic style, the pivot flag and the
 * presentation. Next it fills the members of each interface the target implements, in this order:
 * header, tuple element, tuple attribute. Later blocks read what earlier ones set, such as the
 * title state used by attribute cells. Comment, custom style class and formula are copied last.
 */
#region

using System;
using System.Diagnostics;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.application.display.attributes;
using dramevel.ip.bi.@base.application.display.matrix;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.exceptions;
using dramevel.ip.bi.pioneer.common.utils.debug;
using dramevel.ip.bi.pioneer.core.models.grid.axis;
using dramevel.ip.bi.pioneer.core.models.grid.matrix;
using dramevel.ip.bi.pioneer.core.models.grid.sectionI;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIII;
using dramevel.ip.bi.pioneer.core.utils;
using DrameVel.Cof.Interfaces.Logging;
using Object = java.lang.Object;

#endregion

namespace dramevel.ip.bi.pioneer.core.models.grid.cell
{
    [Serializable]
    [DebuggerDisplay("{_Debug}")]
    public class CrGridCellProcessor2
    {
        /// <summary>
        /// Reads from iPivotCell and writes to iCell. It reads iCell.Grid for the table design
        /// lookup, the scaling-unit check and the new-line check, so the cell's grid has to be in
        /// place first.
        /// </summary>
        public static void ProcessGridCell(ICrGridCell iCell, IPivotCell iPivotCell)
        {
            iCell.AxisName = iPivotCell.getAxisName();

            PivotCellType lPivotCellType = iPivotCell.getPivotCellType();

            // A twin cell joins its left and right texts with a pipe, so "A" and "B" give "A|B".
            // When either side is missing it falls back to the plain text, as other cell types do.
            if (lPivotCellType == PivotCellType.TWIN)
            {
                //replaced toPlainText to wave and join the text from both virtual cells.
                if (iPivotCell.getLeftCell() != null && iPivotCell.getRightCell() != null)
                {
                    iCell.Text = iPivotCell.getLeftCell().getText() + "|" + iPivotCell.getRightCell().getText();
                }
                else
                {
                    iCell.Text = ((IMxGridCell)iPivotCell).toPlainText();
                }
            }
            else
            {
                iCell.Text = ((IMxGridCell)iPivotCell).toPlainText();
            }

            iCell.SetIsVirtual(iPivotCell.isVirtual());

            // If we don't set any recognized text but we're on a virtual line, ask the design manager
            if (string.IsNullOrEmpty(iCell.Text) && iCell.IsOnVirtualLine)
            {
                SetCellTextFormTableDesign(iCell);
            }

            // Structure members shown as text take the table design text. This overwrites the
            // pivot text whenever the design holds a cell-text value for this grid position.
            if (iPivotCell is IHeaderPivotCell)
            {
                IHeaderPivotCell lHeaderPivotCell = iPivotCell as IHeaderPivotCell;
                if (lHeaderPivotCell.getCharacteristicMember() is IQvStructureMember &&
                    lHeaderPivotCell.getPresentation() != null &&
                    lHeaderPivotCell.getPresentation().isTextPresentation())
                {
                    SetCellTextFormTableDesign(iCell);
                }
            }

            iCell.IsColumnSpanAnchor = iPivotCell.isColSpanAnchor();
            iCell.IsRowSpanAnchor = iPivotCell.isRowSpanAnchor();
            // Wrapping is turned on only for a cell that anchors both a row and a column span and
            // whose text has a line break. "\r\n" is normalised to "\n" first, so both "\r\n" and
            // "\n" count.
            if (iCell.IsColumnSpanAnchor && iCell.IsRowSpanAnchor && iCell.Text != null)
            {
                if (iCell.Text.Replace("\r\n", "\n").Contains("\n"))
                {
                    iCell.IsTextWrapped = true;
                }
            }

            // Set from the pivot cell here; for CrTupleElementCell2 targets, processValueType
            // later overwrites it.
            iCell.ValueType = CrValueType.Translate(iPivotCell.getValueType());

            // Holds the name used to look up the semantic style. Hierarchy and scaling cells use
            // their style scheme's name; other cells use the pivot cell type's name unless their
            // scheme is TOTAL.
            string lCellTypeName;

            if (iPivotCell.getPivotCellType() == PivotCellType.HIERARCHY)
            {
                lCellTypeName = iPivotCell.getStyleScheme().getName();
                // Only hierarchy cells get their grid cell type changed here.
                iCell.CellType = CrGridCellType.HIERARCHY;
            }
            else if (iPivotCell.getPivotCellType() == PivotCellType.SCALING)
            {
                lCellTypeName = iPivotCell.getStyleScheme().getName();
            }
            else
            {
                // A TOTAL scheme wins over the cell type, so a cell of any other type whose scheme
                // is TOTAL gets the TOTAL style instead of one named after its type.
                if (iPivotCell.getStyleScheme().getName() == "TOTAL")
                {
                    //if the total is from the header then from now is from Header and not from Body
                    lCellTypeName = iPivotCell.getStyleScheme().getName();
                }
                else
                {
                    lCellTypeName = iPivotCell.getPivotCellType().ToString();
                }
            }


            // Twin cells keep whatever semantic style they already had; the name computed above is
            // not used for them.
            if (lPivotCellType != PivotCellType.TWIN)
            {
                iCell.SemanticStyle = CrGenericSemanticCellStyle.getByName(lCellTypeName);
            }

            iCell.IsPivoted = iPivotCell.isPivoted();

            ITitleState iTitleState = iPivotCell.getTitleState();

            if (iTitleState != null)
            {
                // If resolving the presentation fails, the error is logged with the cell's text
                // and grid position and Presentation is left null. The rest of the cell is still
                // processed.
                try
                {
                    iCell.Presentation = iTitleState.getPresentationResolved();
                }
                catch (System.Exception e)
                {
                    iCell.Presentation = null;
                    CoLogger.Write(
                        string.Format("Failed to retrieve presentation of cell : {0} [{1}, {2}] Exception details : ",
                            iCell.Text, iCell.GridColumn, iCell.GridRow) + e, CoLogger.Severity.Error,
                        null);
                }
            }

            // Header cells get a CrTitleState wrapper only when the pivot cell has a title state;
            // otherwise TitleState is not touched here.
            if (iCell is ICrHeaderCell)
            {
                ICrHeaderCell lCrHeaderCell = (ICrHeaderCell) iCell;

                if (iTitleState != null)
                {
                    lCrHeaderCell.TitleState = new CrTitleState(iTitleState);

                    // Only scaling cells on an axis whose header has scaling units get here.
                    if ((iCell is ICrScalingCell) &&
                        ((iCell.AxisName == Axis.COLUMNS && iCell.Grid.HasScalingUnitsInColHeader) ||
                         (iCell.AxisName == Axis.ROWS && iCell.Grid.HasScalingUnitsInRowHeader)))
                    {
                        lCrHeaderCell.TitleState.setIsFirst(true);
                        lCrHeaderCell.TitleState.setFirstElementOfBlock(true);
                        lCrHeaderCell.TitleState.setFirstElementOfType(true);
                    }
                }

                lCrHeaderCell.HasDataInputContent = iPivotCell.isTupleElementInputVisible();
                lCrHeaderCell.Tuple = iPivotCell.getTuple();

                // Thresholds are calculated only when the pivot cell returns a list; a null list
                // leaves them unchanged.
                List lAlertThresholdsList = iPivotCell.getAlertThresholds();
                if (lAlertThresholdsList != null)
                {
                    lCrHeaderCell.CalculateAlertThresholds(lAlertThresholdsList);
                }
            }

            // The drill state is mapped through its string name, so any name getByName does not
            // know becomes LEAF.
            if (iCell is ICrTupleElementCell)
            {
                ICrTupleElementCell lCrTupleElementCell = (ICrTupleElementCell) iCell;

                lCrTupleElementCell.HierarchyLevel = iPivotCell.getHierarchyLevel();
                lCrTupleElementCell.DrillState =
                    CrGenericDrillState.getByName(iPivotCell.getDrillState().ToString());
                lCrTupleElementCell.TupleElement = iPivotCell.getTupleElement();

                // Characteristic and member come from a header pivot cell first. Either one that
                // is still null is then taken from the tuple element, if there is one.
                IHeaderPivotCell lHeaderPCell = iPivotCell as IHeaderPivotCell;
                if (lHeaderPCell != null)
                {
                    lCrTupleElementCell.Characteristic = lHeaderPCell.getCharacteristic();
                    lCrTupleElementCell.CharacteristicMember = lHeaderPCell.getCharacteristicMember();
                }

                if (lCrTupleElementCell.TupleElement != null)
                {
                    if (lCrTupleElementCell.Characteristic == null)
                    {
                        lCrTupleElementCell.Characteristic = lCrTupleElementCell.TupleElement.getCharacteristic();
                    }
                    if (lCrTupleElementCell.CharacteristicMember == null)
                    {
                        // In already scratch hierarchy which is part of OK hierarchy
                        lCrTupleElementCell.CharacteristicMember = lCrTupleElementCell.TupleElement
                            .getCharacteristicMember();
                    }
                }

                // Pioneer cell level 
                if (!iCell.Grid.AxisSharingDisableNewLines)
                {
                    lCrTupleElementCell.IsNewLineCell = iCell.CellBelongsToNewLine();
                }

                lCrTupleElementCell.HasInvalidValue = iPivotCell.hasInvalidValue();
            }

            if (iCell is ICrTupleAttributeCell)
            {
                // Attribute, Presentation and Tuple below read TitleState, which for header cells
                // is set in the header block above.
                ICrTupleAttributeCell lCrTupleAttributeCell = (ICrTupleAttributeCell) iCell;
            
                IHeaderPivotCell lHeaderPCell = iPivotCell as IHeaderPivotCell;
                // The member is taken only when the header cell's attribute member is an
                // IQvAttributeMember; otherwise AttributeMember keeps its current value.
                if (lHeaderPCell != null && lHeaderPCell.getAttributeMember() != null)
                {
                    IQvAttributeMember lAttributeMember = lHeaderPCell.getAttributeMember() as IQvAttributeMember;

                    if (lAttributeMember != null)
                    {
                        lCrTupleAttributeCell.AttributeMember = lAttributeMember;
                    }
                }

                lCrTupleAttributeCell.Attribute = lCrTupleAttributeCell.TitleState.getAttribute();
                lCrTupleAttributeCell.Presentation = lCrTupleAttributeCell.TitleState.getPresentation();
                lCrTupleAttributeCell.Tuple = iPivotCell.getTuple();
            }

            // Runs after the blocks above because it reads CharacteristicMember, Presentation,
            // TitleState and AttributeMember, which they set.
            if (iCell is CrTupleElementCell2)
            {
                processValueType((CrTupleElementCell2) iCell);
            }
            // Comment
            if (iPivotCell.getComment() != null && iPivotCell.getComment().Length > 0)
            {
                // Copied only when non-empty, so a pivot cell without a comment never clears one
                // already on the cell; the style class and formula below follow the same rule.
                iCell.Comment = iPivotCell.getComment();

                // The color marking will be added in "Grid.UpdatePresentation()", so that headers as well as scaling cells can be treated with the same code. However
                // this requires that grid styles are set before as to getting the right cell information.
            }

            // CustomStyleClass
            if (iPivotCell.getCustomStyleClass() != null && iPivotCell.getCustomStyleClass().Length > 0)
            {
                iCell.StyleClassCustom = iPivotCell.getCustomStyleClass();
            }

            // Special treatment for input ready queries - format the table design information
            if (iPivotCell.getFormula() != null && iPivotCell.getFormula().Length > 0)
            {
                iCell.Formula = iPivotCell.getFormula();
            }
        }

        /// <summary>
        /// Helper method to retrieve matrix data from geometry service. 
        /// When filling columns / rows data cells there might be table design
        /// settings we want to take care of.
        /// </summary>
        /// <param name="iCell"> CrGridCell instance to retrieve table design CrGridCell instance for. </param>
        private static void SetCellTextFormTableDesign(ICrGridCell iCell)
        {
            // Each check below can end the method early, three of them with a warning. Only a
            // table design cell whose text properties hold a non-null value replaces iCell.Text.
            ITableDesignManager lManager = ((ICrMatrix) iCell.Grid).GetTableDesignManager();

            if (lManager == null)
            {
                CoLogger.Write("Aborting CrGridCellProcessor2.SetCellTextFormTableDesign. TableDesignManager is null.",
                    CoLogger.Severity.Warning, null);
                return;
            }

            // With no operation in the CELL_TEXT group, returns without a warning and without
            // touching the text.
            if (lManager.getOperations().getSubList(TdOperationGroupType.CELL_TEXT).size() < 1)
            {
                return;
            }

            ITableDesignMatrix lMatrix = lManager.getMatrix();

            if (lMatrix == null)
            {
                CoLogger.Write(
                    "Aborting CrGridCellProcessor2.SetCellTextFormTableDesign. TableDesignMatrix is null.",
                    CoLogger.Severity.Warning, null);
                return;
            }

            // Looked up by the cell's grid column, then its row.
            ITableDesignCell lTableDesignCell = lMatrix.getPoint(iCell.GridColumn, iCell.GridRow);

            if (lTableDesignCell == null)
            {
                CoLogger.Write(
                    "Aborting CrGridCellProcessor2.SetCellTextFormTableDesign. TableDesignCell is null.",
                    CoLogger.Severity.Warning, null);
                return;
            }

            if ((lTableDesignCell.getTextProperties() != null) &&
                (lTableDesignCell.getTextProperties().getValue() != null))
            {
                // Whatever the value's type, its ToString result becomes the cell text.
                iCell.Text = lTableDesignCell.getTextProperties().getValue().ToString();
            }
        }


        /// <summary>
        /// Sets the value type of a tuple element cell from how its member is shown, overwriting
        /// the type taken from the pivot cell. Only a key presentation keeps a typed value. For an
        /// attribute title that has an attribute member, the type is that attribute's member name
        /// type. For a member that is not a hierarchy node, it is its info object's member name
        /// type. Every other case gives STRING, including a missing member or presentation, a node,
        /// and an attribute title without an attribute member.
        /// </summary>
        private static void processValueType(CrTupleElementCell2 cell)
        {
            if (cell.CharacteristicMember != null)
            {
                if (cell.Presentation != null)
                {
                    if (cell.Presentation.isKeyPresentation())
                    {
                        if (cell.TitleState.getTitleStateType().isAttribute())
                        {
                            if (cell.AttributeMember != null)
                            {
                                IQvAttributeMember attr = cell.AttributeMember;
                                cell.ValueType = CrValueType.Translate(attr.getAttribute().getMemberNameValueType());
                            }
                            else
                            {
                                cell.ValueType = CrValueType.STRING;
                            }
                        }
                        else
                        {
                            if (cell.CharacteristicMember is INode)
                            {
                                cell.ValueType = CrValueType.STRING;
                            }
                            else
                            {
                                IQvInfoObjectMember member = (IQvInfoObjectMember) cell.CharacteristicMember;
                                cell.ValueType =
                                    CrValueType.Translate(member.getInfoObject().getMemberNameValueType());
                            }
                        }
                    }
                    else
                    {
                        cell.ValueType = CrValueType.STRING;
                    }
                }
                else
                {
                    cell.ValueType = CrValueType.STRING;
                }
            }
            else
            {
                cell.ValueType = CrValueType.STRING;
            }
        }
    }
}
