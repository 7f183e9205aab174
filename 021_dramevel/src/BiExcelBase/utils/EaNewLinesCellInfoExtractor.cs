/*
 * Reads the worksheet cells of a grid's new-line area into per-line lists of cell infos, keyed by
 * 0-based new-line index, and can also resolve characteristic members from their text.
 * GetNewLinesRange locates that area from the grid's ranges and returns null while new lines are
 * disabled, set to zero lines or a cleanup is running. Every public reader calls it first and
 * yields an empty result on null. ExtractCellInfo does the per-line work, and it counts a cell as
 * content when the cell has text or carries the workbook's error style.
 */
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.formatting;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;
using System.Collections.Generic;
using IMatrix = dramevel.ip.bi.pioneer.core.models.grid.matrix.ICrMatrix;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.pioneer.excel.xl;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid;

namespace BiExcelBase.utils
{
    class EaNewLinesCellInfoExtractor
    {

        public static Dictionary<int, List<INewLineCellInfo>> GetCellInfosForSpecificLines(EaItemGrid iGrid, List<int> specificLines, bool addEmptyRows = false, bool getMemberInfos = true)
        {

            // Looked up once per call and shared by all extracted lines; if the style is missing
            // the name is null, and String.Equals against null matches no cell, so then no cell is
            // flagged by style.
            string errorStyleName = EaSession.Instance.ActiveWbApplication?.Workbook?.Styles?.GetItem(EaStyleSet.StyleNames.Error)?.Name;

            Dictionary<int, List<INewLineCellInfo>> cellInfos = new Dictionary<int, List<INewLineCellInfo>>();
            IRange newLinesRange = GetNewLinesRange(iGrid);
            if (newLinesRange == null)
            {
                return cellInfos;
            }

            var noOfDataRows = iGrid.Grid.getRowsCount();
            var howManyNewLines = iGrid.Grid.NoOfNewLines;
            foreach (var row in specificLines)
            {
                // specificLines holds grid row indices that include the data rows, so the data-row
                // count is subtracted to get the new-line index; with 10 data rows and 3 new
                // lines, row 11 becomes 1, while rows 9 and 13 give -1 and 3 and are skipped.
                int row1 = row - noOfDataRows;

                if (row1 < 0 || row1 >= howManyNewLines)
                {
                    continue;
                }

                var iXlRowRowIndex = row1; 

                // A row listed twice that gets added both times makes Dictionary.Add throw on the
                // repeated key.
                ExtractCellInfo(iGrid, getMemberInfos, newLinesRange, iXlRowRowIndex, errorStyleName, cellInfos, addEmptyRows);
            }

            return cellInfos;
        }
        public static Dictionary<int, List<INewLineCellInfo>> GetCellInfos(EaItemGrid iGrid, bool getMemberInfos = true)
        {

            string errorStyleName = EaSession.Instance.ActiveWbApplication?.Workbook?.Styles?.GetItem(EaStyleSet.StyleNames.Error)?.Name;

            Dictionary<int, List<INewLineCellInfo>> cellInfos = new Dictionary<int, List<INewLineCellInfo>>();
            IRange newLinesRange = GetNewLinesRange(iGrid);
            if (newLinesRange == null)
            {
                return cellInfos;
            }

            int howManyNewLines = iGrid.Grid.NoOfNewLines;
            for (int iXlRowRowIndex = 0; iXlRowRowIndex < howManyNewLines; iXlRowRowIndex++)
            {
                ExtractCellInfo(iGrid, getMemberInfos, newLinesRange, iXlRowRowIndex, errorStyleName, cellInfos, false);
            }

            return cellInfos;
        }

        private static void ExtractCellInfo(EaItemGrid iGrid, bool getMemberInfos, IRange newLinesRange, int rowIndex, string errorStyleName, Dictionary<int, List<INewLineCellInfo>> cellInfos, bool addEmptyRows)
        {
            bool newLineHasContent = false;
            var lineCellInfos = new List<INewLineCellInfo>();

            // Offsets run from 0 through LastColumn minus Column inclusive, so each column of the
            // range gets one info, left to right, empty cells included.
            for (int i = 0; i <= newLinesRange.LastColumn - newLinesRange.Column; ++i)
            {
                var cell = newLinesRange.GetCell(i, rowIndex);
                bool errorInCell = false;
                string newCellText = cell.Value2 != null ? cell.Value2.ToString() : "";
                if (cell.Style.Name.Equals(errorStyleName, System.StringComparison.OrdinalIgnoreCase))
                {
                    errorInCell = true;
                }

                // An error-styled cell counts as content even when its text is empty, so a line
                // whose only trace is an error style is still reported.
                if (!string.IsNullOrEmpty(newCellText) || errorInCell)
                {
                    newLineHasContent = true;
                }

                var cellInfo = new CrNewLinesCheckService.CellInfo(
                    i, rowIndex, newCellText, errorInCell);

                if (getMemberInfos)
                {
                    Dictionary<string, IQvCharacteristicMember> searchCache = new Dictionary<string, IQvCharacteristicMember>();
                    cellInfo.Member = TryGetMember(iGrid, i, rowIndex, newCellText, searchCache);
                }

                lineCellInfos.Add(cellInfo);
            }

            if (newLineHasContent || addEmptyRows)
            {
                cellInfos.Add(rowIndex, lineCellInfos);
            }
        }

        /// <summary>
        /// The checks run in order and any one of them returns true: a missing grid, a grid inside
        /// a container, zero configured new lines, a cleanup in progress, or no range to locate;
        /// only after all of them is the range itself tested for emptiness.
        /// </summary>
        public static bool NewLinesAreDisabledOrEmpty(EaItemGrid iGrid)
        {
            if (iGrid == null || iGrid.IsPartOfGridContainer)
            {
                return true;
            }

            if (iGrid.NumberOfNewLines.IntegerValue == 0)
            {
                return true;
            }

            if (EaSession.Instance.ActiveWbApplication.IsCurrentlyCleaning.BoolValue)
            {
                return true;
            }

            IRange newLinesRange = GetNewLinesRange(iGrid);
            if (newLinesRange == null)
            {
                return true;
            }

            return newLinesRange.IsEmpty();
        }

        public static INewLineCellInfo[][] GetCellInfosAsArray(EaItemGrid iGrid)
        {
            Dictionary<int, List<INewLineCellInfo>> cellInfos = GetCellInfos(iGrid);

            return CrNewLinesCheckService.ExtractCellInfos(cellInfos);
        }

        public static IRange GetNewLinesRange(EaItemGrid iGrid)
        {
            // New lines are unavailable when the matrix has them disabled, when the configured
            // count is zero, or while the session or the grid's data provider reports cleaning.
            if (iGrid == null || !iGrid.Grid.IsNewLinesEnabled || iGrid.NumberOfNewLines.IntegerValue == 0
                || EaSession.Instance.ActiveWbApplication.IsCurrentlyCleaning.BoolValue || iGrid.DataProvider.Cleaned.BoolValue)
            {
                return null;
            }
            EaCell indexCell = iGrid.EaRangeRequired.Q?.Clone();
            EaCell topLeftCell = iGrid.EaRange.P?.Clone();
            EaCell bottomRightCell = iGrid.EaRange.Q?.Clone();
            if (indexCell == null || topLeftCell == null || bottomRightCell == null)
            {
                return null;
            }

            int numberOfRows = iGrid.Grid.NoOfNewLines;
            EaCell newLineTopLeftCell = topLeftCell.Clone();
            // The new-line block ends at the row of the required range's bottom-right corner and
            // spans NoOfNewLines rows upward; with that row at 20 and 3 new lines it starts at row
            // 18, using the grid range's left column through its bottom-right cell.
            newLineTopLeftCell.Row = indexCell.Row - numberOfRows + 1;

            // A start row below the grid's bottom row leaves no room for the block, so null is
            // returned instead of an inverted range.
            if (newLineTopLeftCell.Row > bottomRightCell.Row)
            {
                return null;
            }

            // Null when the grid range has no worksheet.
            return iGrid.EaRange.Worksheet?.Worksheet.GetRange(newLineTopLeftCell.GetCell(), bottomRightCell.GetCell());
        }

        /// <summary>
        /// Resolves a member only for non-empty text in a characteristic column. The cache is
        /// checked first, then the member already held by the matching new-line grid cell. The
        /// result is stored even when null, so the same value is not searched again with that
        /// cache.
        /// </summary>
        private static IQvCharacteristicMember TryGetMember(EaItemGrid iGrid, int iColIndex, int iRowIndex, string iCellValue, Dictionary<string, IQvCharacteristicMember> iSearchCache)
        {
            if (string.IsNullOrEmpty(iCellValue))
            {
                return null;
            }
            if (!IsMemberCell(iGrid, iColIndex))
            {
                return null;
            }

            IQvCharacteristicMember member;
            if (TryGetMemberFromSearchCache(iCellValue, iSearchCache, out member))
            {
                return member;
            }
            IQvCharacteristicMember searchedMember = TryGetMemberFromNewLineCell(iCellValue, iGrid, iColIndex, iRowIndex);

            if (!iSearchCache.ContainsKey(iCellValue))
            {
                iSearchCache.Add(iCellValue, searchedMember);
            }

            return searchedMember;
        }

        private static bool IsMemberCell(EaItemGrid iGrid, int iColIndex)
        {
            IDataGridHeader iHeader = iGrid?.NewLineGrid?.getHeader(iColIndex);
            if (iHeader == null)
            {
                return false;
            }
            return iHeader.isCharacteristicHeader();
        }

        private static bool TryGetMemberFromSearchCache(string iCellValue, Dictionary<string, IQvCharacteristicMember> iSearchCache, out IQvCharacteristicMember oMember)
        {
            return iSearchCache.TryGetValue(iCellValue, out oMember);
        }

        private static IQvCharacteristicMember TryGetMemberFromNewLineCell(string cellValue, EaItemGrid grid, int column, int row)
        {
            var charMember = grid?.NewLineGrid?.getLine(row)?.getCell(column)?.getCharacteristicMember();
            if (charMember != null)
            {
                // Matching is exact and case-sensitive against either the member's text or its
                // name, so " A" does not match "A".
                if (charMember.getText().Equals(cellValue) || charMember.getName().Equals(cellValue))
                {
                    return charMember;
                }
            }
            return null;
        }

        /// <summary>
        /// Searches the query view's result set cache in a fixed order and returns the first hit:
        /// external key as typed, external key trimmed, text as typed, text trimmed. For " 1000 "
        /// the keys " 1000 " and "1000" are tried before any text lookup, and the trimmed retries
        /// run only when trimming changes the value.
        /// </summary>
        private static IQvCharacteristicMember TryGetMemberFromResultSetCache(EaItemGrid iGrid, int iColIndex, string iCellValue)
        {
            IQvCharacteristic qvCharacteristic = iGrid?.NewLineGrid?.getHeader(iColIndex)?.getCharacteristic();
            if (qvCharacteristic == null)
            {
                return null;
            }
            CrResultSetCache resultSetCache = iGrid?.DataProvider?.CrQueryView?.GetCreateResultSetCache();
            if (resultSetCache == null)
            {
                return null;
            }

            IQvCharacteristicMember member = resultSetCache.GetDimensionMemberByExternalKey(
                qvCharacteristic, iCellValue);
            if (member != null)
            {
                return member;
            }

            string trimmed = iCellValue.Trim();
            if (iCellValue != trimmed)
            {
                member = resultSetCache.GetDimensionMemberByExternalKey(
                    qvCharacteristic, iCellValue.Trim());
                if (member != null)
                {
                    return member;
                }
            }

            member = resultSetCache.GetDimensionMemberByText(
                qvCharacteristic, iCellValue);
            if (member != null)
            {
                return member;
            }

            if (iCellValue != trimmed)
            {
                member = resultSetCache.GetDimensionMemberByText(
                   qvCharacteristic, trimmed);
                if (member != null)
                {
                    return member;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns one flag per matrix column saying whether its table design column line is
        /// virtual. All flags stay false when the design has no operations, and columns without a
        /// line also stay false. The result is null when the grid, the design manager or its
        /// address manager is missing.
        /// </summary>
        private static bool[] GetVirtualColumnInformation(EaItemGrid iGrid)
        {
            if (iGrid == null)
            {
                return null;
            }
            IMatrix matrix = iGrid.Grid;
            int columnsCount = matrix.getColumnsCount();
            bool[] oIsVirtualColumns = new bool[columnsCount];
            ITableDesignManager tableDesignManager = matrix.GetTableDesignManager();
            if (tableDesignManager == null)
            {
                return null;
            }
            if (tableDesignManager.getOperations().isEmpty())
            {
                return oIsVirtualColumns;
            }
            ITableDesignAddressManager hContainer = tableDesignManager.getAddressManager();
            if (hContainer == null)
            {
                return null;
            }
            for (int i = 0; i < columnsCount; i++)
            {
                ITableDesignSemanticLineModifiable lineModifiable =
                    hContainer.getLine(TdAxis.COLUMNS, i);
                if (lineModifiable != null)
                {
                    oIsVirtualColumns[i] = lineModifiable.isVirtual();
                }
            }

            return oIsVirtualColumns;
        }
    }
}
