/*
 * Writes the evaluated state of a grid's new lines back into the worksheet. For each selected line
 * it pairs the model's cells with the passed cell infos by position and restyles cells whose error
 * state differs from the info. It rewrites text that differs from the model's display value, and
 * posts a message for error cells in non-data columns that carry no message of their own. Both
 * public entry points suppress session events while writing and restore the previous setting
 * afterwards. Styles are fetched from the active workbook on first use and kept in fields for the
 * life of the updater.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.core.models.grid.matrix;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.formatting;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.xl;
using System.Collections.Generic;

namespace BiExcelBase.utils
{
    class EaNewLinesCellsUpdater
    {
        /// <summary>
        /// Filled lazily by the GetStyle overloads and reused afterwards, so a later change of the
        /// active workbook does not refresh them.
        /// </summary>
        private IStyle _editableDataCellStyle;
        private IStyle _readonlyDataCellStyle;
        private IStyle _memberCellStyle;
        private IStyle _errorStyle;

        EaItemGridWithNewLines _gridItem;

        /// <summary>
        /// A null gridItem is accepted; both update methods then return without doing anything.
        /// </summary>
        public EaNewLinesCellsUpdater(EaItemGridWithNewLines gridItem)
        {
            _gridItem = gridItem;
        }


        /// <summary>
        /// Update NewLine content
        /// </summary>
        /// <param name="processErrorCell"></param>
        /// <param name="newLineCellInfos">Info about content and memberinfo of new line cells</param>
        /// <param name="handleNotInitializedCellsStrict">Evaluation mode</param>
        public void UpdateNewLineCells(ProcessErrorCell processErrorCell, Dictionary<int, List<INewLineCellInfo>> newLineCellInfos, bool handleNotInitializedCellsStrict)
        {
            if (_gridItem == null)
            {
                return;
            }

            if (processErrorCell == null)
            {
                return;
            }

            INewLineGrid modelDataGrid = _gridItem.NewLineGrid;
            if (modelDataGrid == null)
            {
                return;
            }

            // Only an explicit false stops here; a null Grid yields null, which does not equal
            // false.
            if (_gridItem.Grid?.IsNewLinesEnabled == false)
            {
                return;
            }

            var numberOfRows = _gridItem.Grid.getRowsCount();
            bool ignoreEvents = EaSession.Instance.IgnoreEvents;
            // The previous IgnoreEvents value is saved so the finally block can restore it even if
            // a line update throws, keeping an enclosing caller's setting intact.
            try
            {
                EaSession.Instance.IgnoreEvents = true;

                int lineIndex = 0;

                foreach (IDataGridLine gridLine in modelDataGrid.getLines())
                {
                    List<INewLineCellInfo> newLineCellInfo;
                    // Keys are 0-based new-line indices matched to the order of getLines(); a line
                    // with no entry, such as an empty line left out of the dictionary, is not
                    // touched.
                    if (newLineCellInfos.TryGetValue(lineIndex++, out newLineCellInfo))
                    {
                        UpdateLine(processErrorCell, gridLine, numberOfRows, newLineCellInfo, null, handleNotInitializedCellsStrict);
                    }
                }
            }
            finally
            {
                EaSession.Instance.IgnoreEvents = ignoreEvents;
            }
        }

        /// <summary>
        /// Update NewLine content
        /// </summary>
        /// <param name="processErrorCell"></param>
        /// <param name="newLineCellInfos">Info about content and memberinfo of new line cells</param>
        /// <param name="linesToUpdate">Only those lines will be updated who are in this list</param>
        /// <param name="manuallyChangedExcelRange">addImpexCells</param>
        /// <param name="handleNotInitializedCellsStrict">Evaluation mode</param>
        public void UpdateNewLineCells(ProcessErrorCell processErrorCell, Dictionary<int, List<INewLineCellInfo>> newLineCellInfos, List<int> linesToUpdate,
            IRange manuallyChangedExcelRange, bool handleNotInitializedCellsStrict)
        {
            if (_gridItem == null)
            {
                return;
            }

            if (processErrorCell == null)
            {
                return;
            }

            //Just update all
            if (linesToUpdate == null)
            {
                UpdateNewLineCells(processErrorCell, newLineCellInfos, handleNotInitializedCellsStrict);
                return;
            }

            INewLineGrid modelDataGrid = _gridItem.NewLineGrid;
            if (modelDataGrid == null)
            {
                return;
            }

            if (_gridItem.Grid?.IsNewLinesEnabled == false)
            {
                return;
            }

            var numberOfRows = _gridItem.Grid.getRowsCount();
            bool ignoreEvents = EaSession.Instance.IgnoreEvents;
            try
            {
                EaSession.Instance.IgnoreEvents = true;
                foreach (int lineIndexToUpdate in linesToUpdate)
                {
                    List<INewLineCellInfo> newLineCellInfo;
                    if (newLineCellInfos.TryGetValue(lineIndexToUpdate - numberOfRows, out newLineCellInfo))
                    {
                        IDataGridLine gridLine = modelDataGrid.getLine(lineIndexToUpdate - numberOfRows);
                        UpdateLine(processErrorCell, gridLine, numberOfRows, newLineCellInfo, manuallyChangedExcelRange, handleNotInitializedCellsStrict);
                    }
                }
            }
            finally
            {
                EaSession.Instance.IgnoreEvents = ignoreEvents;
            }
        }

        /// <summary>
        /// Update a line
        /// </summary>
        /// <param name="processErrorCell"></param>
        /// <param name="gridLine"></param>
        /// <param name="numberOfRows"></param>
        /// <param name="newLineCellInfo">Info about content and memberinfo of new line cells</param>
        /// <param name="manuallyChangedExcelRange">Only these row cells will be updated</param>
        /// <param name="handleNotInitializedCellsStrict">Evaluation mode</param>
        private void UpdateLine(ProcessErrorCell processErrorCell, IDataGridLine gridLine, int numberOfRows, List<INewLineCellInfo> newLineCellInfo, IRange manuallyChangedExcelRange, bool handleNotInitializedCellsStrict)
        {
            if (gridLine == null)
            {
                return;
            }

            // Infos are consumed one per grid cell in order, so the list must hold an entry for
            // every cell of the line, in the same column order.
            List<INewLineCellInfo>.Enumerator newLineCellInfoList = newLineCellInfo.GetEnumerator();
            var lineIndex = gridLine.getLineIndex();
            var state = gridLine.getState(handleNotInitializedCellsStrict);
            IRange iXlRow = _gridItem.EaRange.GetXlRange().GetRow(lineIndex + numberOfRows);

            foreach (IDataGridCell gridCell in gridLine.getCells())
            {
                IDataGridCell.CellState state2 = gridCell.getState(handleNotInitializedCellsStrict);
                bool iIsError = false;
                // Any state other than Valid or Resolved counts as an error;
                // handleNotInitializedCellsStrict is passed straight through to getState.
                if (state2 != IDataGridCell.CellState.Valid && state2 != IDataGridCell.CellState.Resolved)
                {
                    iIsError = true;
                }

                newLineCellInfoList.MoveNext();
                UpdateCell(gridCell, iIsError, processErrorCell, iXlRow, newLineCellInfoList.Current, manuallyChangedExcelRange);
            }
        }

        /// <summary>
        /// Update a NewLine cell
        /// </summary>
        /// <param name="iGridCell"></param>
        /// <param name="iIsError">Is cell in error state?</param>
        /// <param name="processErrorCell"></param>
        /// <param name="row">Excel row with the cell</param>
        /// <param name="newLineCellInfo">Info about content and memberinfo of new line cell</param>
        /// <param name="manuallyChangedExcelRange">addImpexCells</param>
        private void UpdateCell(IDataGridCell iGridCell, bool iIsError, ProcessErrorCell processErrorCell, IRange row, INewLineCellInfo newLineCellInfo, IRange manuallyChangedExcelRange)
        {
            int iColIndex = iGridCell.getHeaderIndex();
            // The header index selects the column inside the row range, so the Excel columns
            // follow the model's header order.
            IRange cell = row.GetCell(iColIndex, 0);
            string cellValue = iGridCell.getDisplayValue();
            // Style is updated before text, and both compare against the passed cell info rather
            // than rereading the Excel cell.
            UpdateCellStyle(iGridCell, cell, iIsError, processErrorCell, newLineCellInfo.HasErrorStyle);
            UpdateCellText(cellValue, cell, newLineCellInfo.Text, manuallyChangedExcelRange);

            // A message is posted only for non-data error cells whose model cell has no messages,
            // and only when the header has a characteristic. Compound and non-compound
            // characteristics get different notification IDs, both with the characteristic text as
            // Var1.
            if (iIsError && iGridCell.getMessages().isEmpty() && !iGridCell.isDataCell())
            {
                IQvCharacteristic qvCharacteristic = iGridCell.getHeader()?.getCharacteristic();
                if (qvCharacteristic != null)
                {
                    int notificationID;
                    CoMessengerConfig messengerMessage;
                    //not resolvable member
                    if (qvCharacteristic.isCompound())
                    {
                        notificationID = 103051;
                        messengerMessage = new CoMessengerConfig();
                        messengerMessage.Severity = CoeMessageType.Error;
                        messengerMessage.NotificationID = notificationID;
                        messengerMessage.Var1 = qvCharacteristic.getText();
                        EaSession.Instance.Messenger.Add(messengerMessage, null);
                    }
                    else
                    { //not resolvable member
                        notificationID = 103052;
                        messengerMessage = new CoMessengerConfig();
                        messengerMessage.Severity = CoeMessageType.Error;
                        messengerMessage.NotificationID = notificationID;
                        messengerMessage.Var1 = qvCharacteristic.getText();
                        EaSession.Instance.Messenger.Add(messengerMessage, null);
                    }
                }
            }
        }

        /// <summary>
        /// Update the style of a cell
        /// </summary>
        /// <param name="iGridCell"></param>
        /// <param name="excelCell"></param>
        /// <param name="errorStyleNeeded"></param>
        /// <param name="processErrorCell"></param>
        /// <param name="currentExcelCellHasErrorStyle"></param>
        private void UpdateCellStyle(IDataGridCell iGridCell, IRange excelCell, bool errorStyleNeeded, ProcessErrorCell processErrorCell, bool currentExcelCellHasErrorStyle)
        {

            // Restyling happens only when the needed error state differs from the error-style
            // state recorded in the info, so other cells keep their current formatting; a null
            // style leaves the cell as is.
            if (errorStyleNeeded != currentExcelCellHasErrorStyle)
            {
                IStyle style = GetStyle(iGridCell, errorStyleNeeded);
                if (style != null)
                {
                    excelCell.Style = style;
                }
            }

            // processErrorCell runs for every error cell, whether or not its style changed.
            if (errorStyleNeeded)
            {
                processErrorCell(iGridCell);
            }
        }

        /// <summary>
        /// Change the excel cell content
        /// </summary>
        /// <param name="newCellText"></param>
        /// <param name="excelCell"></param>
        /// <param name="currentTextInExcelCell"></param>
        /// <param name="manuallyChangedExcelRange"></param>
        private void UpdateCellText(string newCellText, IRange excelCell, string currentTextInExcelCell, IRange manuallyChangedExcelRange)
        {
            bool setText = true;
            // Text equal to the recorded cell text is left alone; the comparison is ordinal and
            // case-sensitive.
            if (currentTextInExcelCell.Equals(newCellText))
            {
                return;
            }

            // In LINES check mode, a cell that is empty now and lies inside the manually changed
            // range keeps its empty value; because Value2 as string gives null for a non-string
            // value, a numeric cell also counts as empty here.
            if (_gridItem.NewLineCheckMode.StringValue == "LINES")
            {
                if (string.IsNullOrEmpty(excelCell.Value2 as string) && manuallyChangedExcelRange != null && manuallyChangedExcelRange.Application.Intersect(excelCell, manuallyChangedExcelRange).Count != 0)
                {
                    setText = false;
                }
            }

            if (setText)
            {
                // The Text format "@" is set before the value so Excel stores the display value as
                // text instead of converting, for example, "00123" to a number.
                excelCell.SetNumberFormat("@", true);
                excelCell.SetValue2(newCellText);
            }
        }

        /// <summary>
        /// Get the style of a cell depending on content type
        /// </summary>
        /// <param name="iGridCell"></param>
        /// <param name="iIsError"></param>
        /// <returns></returns>
        private IStyle GetStyle(IDataGridCell iGridCell, bool iIsError)
        {
            if (iGridCell == null)
            {
                return null;
            }

            // Error cells take the error style whatever their column type; all other cells are
            // styled by their header.
            if (iIsError)
            {
                if (_errorStyle == null)
                {
                    _errorStyle = EaSession.Instance.ActiveWbApplication.Workbook.Styles.GetItem(EaStyleSet.StyleNames.Error);
                }
                return _errorStyle;
            }
            return GetStyle(iGridCell?.getHeader());
        }

        /// <summary>
        /// Get the style of a cell depending on content type
        /// </summary>
        /// <param name="iHeader"></param>
        /// <returns></returns>
        private IStyle GetStyle(IDataGridHeader iHeader)
        {
            if (iHeader == null)
            {
                return null;
            }

            // Input-enabled is tested first, so an input-enabled data column gets the editable
            // style; other data columns get the read-only style and all remaining columns the
            // member style.
            if (iHeader.isInputEnabled())
            {
                if (_editableDataCellStyle == null)
                {
                    _editableDataCellStyle = EaSession.Instance.ActiveWbApplication.Workbook.Styles.GetItem(EaStyleSet.StyleNames.EditableDataCell);
                }
                return _editableDataCellStyle;
            }
            else if (iHeader.isDataCellHeader())
            {
                if (_readonlyDataCellStyle == null)
                {
                    _readonlyDataCellStyle = EaSession.Instance.ActiveWbApplication.Workbook.Styles.GetItem(EaStyleSet.StyleNames.ReadonlyDataCell);
                }
                return _readonlyDataCellStyle;
            }
            else
            {
                if (_memberCellStyle == null)
                {
                    _memberCellStyle = EaSession.Instance.ActiveWbApplication.Workbook.Styles.GetItem(EaStyleSet.StyleNames.MemberCell);
                }
                return _memberCellStyle;
            }
        }
    }
}
