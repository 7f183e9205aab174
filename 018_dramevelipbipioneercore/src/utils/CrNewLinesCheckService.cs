/*
 * Decides whether new-line checking applies to a model, a grid or a data provider, and drives that
 * check on a new-line grid. Callers pass cell texts and optional members in a dictionary keyed by
 * row. ResolveMembers updates the headers from the matrix, fills the grid with a rectangular text
 * array built from the dictionary, attaches members to cells, resolves members and inspects the
 * grid state. CheckNewLines runs that sequence and then the grid's own check. Each step that
 * reports failure makes the method return false at once, and static helpers find grid cells by row
 * and column.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.grid;
using dramevel.ip.bi.pioneer.core.Configuration;
using dramevel.ip.bi.pioneer.common.Connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using System;
using System.Linq;
using System.Collections.Generic;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;

namespace dramevel.ip.bi.pioneer.core.utils
{
    public class CrNewLinesCheckService : INewLinesCheckService
    {
        /// <summary>
        /// A mutable holder for one cell's position, text, optional member and error-style flag.
        /// The constructor leaves Member null, so SetMembers skips the cell unless Member is
        /// assigned afterwards.
        /// </summary>
        public class CellInfo : INewLineCellInfo
        {
            public int Column {
                get;
                set;
            }
            public int Row {
                get;
                set;
            }
            public String Text {
                get;
                set;
            }
            public IQvCharacteristicMember Member {
                get;
                set;
            }
            public bool HasErrorStyle {
                get;
                set;
            }
            public CellInfo(int iCol, int iRow, string iText, bool iHasErrorStyle)
            {
                Column = iCol;
                Row = iRow;
                Text = iText;
                HasErrorStyle = iHasErrorStyle;
            }
        }
        /// <summary>
        /// Returns the value-help member accessor of the cell at this row and column, or null when
        /// GetDataGridCell finds no line or cell there.
        /// </summary>
        public static IInfoObjectMemberAccessor GetMemberAccessorForCell(INewLineGrid iNewLineGrid, int iGridRow, int iGridColumn)
        {
            IInfoObjectMemberAccessor memberAccessor = null;

            IDataGridCell dataGridCell = GetDataGridCell(iNewLineGrid, iGridRow, iGridColumn);

            if (dataGridCell != null)
            {
                memberAccessor = dataGridCell.getValueHelpMemberAccessor();
            }

            return memberAccessor;
        }

        /// <summary>
        /// Returns null when getLine gives no line for the row. The grid argument itself is not
        /// checked, so passing null throws a NullReferenceException.
        /// </summary>
        public static IDataGridCell GetDataGridCell(INewLineGrid iNewLineGrid, int iGridRow, int iGridColumn)
        {
            IDataGridCell dataGridCell = null;

            IDataGridLine dataGridLine = iNewLineGrid.getLine(iGridRow);

            if (dataGridLine != null)
            {
                dataGridCell = dataGridLine.getCell(iGridColumn);
            }

            return dataGridCell;
        }

        /*
         * Check here only if new line check service is supported for model and data provider
         */
        public static bool IsNewLinesCheckServiceSupported(CrModelApplication iModelApplication)
        {
            // The null-conditional chain yields null if the application or any object on the path
            // is missing, and that ends the check as unsupported.
            string planningSystemRuntimeId = iModelApplication?.PlanningSystemRuntime?.SystemInfo?.RuntimeId;

            if (planningSystemRuntimeId == null)
            {
                return false;
            }

            // Picks the first provider that can enter data and whose source runtime id equals the
            // planning runtime id; while OSS is active the runtime match is waived. A provider
            // without a CrQueryView counts as unable to enter data through the ?? false.
            ICrDataProvider supportedDataProvider = iModelApplication.DataProviderManager
                .Where
                (
                    dataProvider =>
                        ((dataProvider.DataSourceInfo as ISystemInfoHolder)?.SystemInfo?.RuntimeId == planningSystemRuntimeId || OssHelper.IsOssActive)
                        && (dataProvider.CrQueryView?.QueryView.supportsDataEntry() ?? false)
                )
                .FirstOrDefault();

            if (supportedDataProvider == null)
            {
                return false;
            }

            // Only this first matching provider goes through the stricter checks; a later provider
            // that would pass them is never considered.
            return IsNewLinesCheckServiceSupported(supportedDataProvider);
        }

        /*
         * Check here if the new line check service is "supported by BiCS" and "active (might be turned off by user / customer template)" for the given model.
         */
        public static bool IsNewLinesCheckServiceSupportedAndActive(ICrGrid iGrid)
        {
            String planningSystemRuntimeId = iGrid?.ModelItem?.ModelApplication?.PlanningSystemRuntime?.SystemInfo?.RuntimeId;

            if (planningSystemRuntimeId == null)
            {
                return false;
            }

            ICrDataProvider dataProvider = iGrid?.ModelItem?.DataProvider;

            // With OSS active the runtime comparison is skipped. Otherwise a null provider also
            // fails here, because its null runtime id cannot equal the non-null planning id.
            if (!OssHelper.IsOssActive)
            {
                //For OSS story the RuntimeId will be already the correct for our plannning service. 
                //We don't need to check again.
                if ((dataProvider?.DataSourceInfo as ISystemInfoHolder)?.SystemInfo?.RuntimeId != planningSystemRuntimeId)
                {
                    return false;
                }
            }

            // iGrid is known to be non-null at this point, because a null grid would have produced
            // a null runtime id above.
            return IsNewLinesCheckServiceSupportedAndActive(dataProvider, iGrid?.ModelItem?.NewLineGrid);
        }

        /*
         * Check here if the new line check service is "supported by BiCS" for data provider. Legacy and sourcing views are always NOT supported.
         */
        public static bool IsNewLinesCheckServiceSupported(ICrDataProvider iDataProvider)
        {
            // A new NewLinesConfiguration is built on every call. When its legacy-mode value is
            // true, no query view check runs at all.
            if ((new NewLinesConfiguration()).UseNewLinesLegacyMode.Value)
            {
                return false;
            }

            IQueryView queryView = iDataProvider?.CrQueryView?.QueryView;

            if (queryView == null)
            {
                return false;
            }

            // The query view must support both data entry and the new-line check service; failing
            // either one gives false.
            if (!queryView.supportsDataEntry())
            {
                return false;
            }

            if (!queryView.supportsNewLineCheckService())
            {
                return false;
            }

            return true;
        }

        /*
         * Check here if the new line check service is "supported by BiCS" and "active (might be turned off by user / customer template)" for the given data provider.
         */
        public static bool IsNewLinesCheckServiceSupportedAndActive(ICrDataProvider iDataProvider, INewLineGrid iNewLineGrid)
        {
            if (iDataProvider == null)
            {
                return false;
            }
            
            if (!IsNewLinesCheckServiceSupported(iDataProvider))
            {
                return false;
            }

            // With a null grid the per-grid switch is skipped, so the provider's
            // AreNewLinesEnabled alone decides the result.
            if (iNewLineGrid != null)
            {
                if (!iNewLineGrid.isNewLineCheckUsed())
                {
                    return false;
                }
            }

            return iDataProvider.AreNewLinesEnabled;
        }

        /// <summary>
        /// Invalidates the cell if one is given; a null cell is ignored, so callers can pass the
        /// result of GetDataGridCell directly.
        /// </summary>
        public static void ResetDataGridCell(IDataGridCell iDataGridCell)
        {
            if (iDataGridCell != null)
            {
                iDataGridCell.invalidate();
            }
        }

        /// <summary>
        /// The steps run in a fixed order: headers from the matrix, then texts and members, then
        /// member resolution, then a state check. A null grid, a null matrix, or a null or empty
        /// dictionary gives false before the grid is touched.
        /// </summary>
        public Boolean ResolveMembers(INewLineGrid iNewLineGrid, ITableDesignMatrix iMatrix, Dictionary<int, List<INewLineCellInfo>> iCellInfos, Boolean handleNotInitializedCellsStrict)
        {
            if (iNewLineGrid == null)
            {
                return false;
            }
            if (iMatrix == null)
            {
                return false;
            }
            if (iCellInfos == null || iCellInfos.Count == 0)
            {
                return false;
            }

            iNewLineGrid.updateHeaders(iMatrix);

            if (!SetGridValuesAndMembers(iNewLineGrid, iCellInfos))
            {
                return false;
            }

            if (!iNewLineGrid.resolveMembers())
            {
                return false;
            }
            // handleNotInitializedCellsStrict is passed to getState. Either Resolved or Valid
            // counts as success; every other state gives false.
            IDataGrid.GridState iGridState = iNewLineGrid.getState(handleNotInitializedCellsStrict);

            if (iGridState != IDataGrid.GridState.Resolved && iGridState != IDataGrid.GridState.Valid)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Always resolves with strict handling of cells that are not initialized. The grid's
        /// new-line check runs only when resolution succeeds, and iRecalculate is passed straight
        /// to it.
        /// </summary>
        public Boolean CheckNewLines(INewLineGrid iNewLineGrid, ITableDesignMatrix iMatrix, Dictionary<int, List<INewLineCellInfo>> iCellInfos, Boolean iRecalculate)
        {
            if (!ResolveMembers(iNewLineGrid, iMatrix, iCellInfos, true))
            {
                return false;
            }

            if (!iNewLineGrid.checkNewLines(iRecalculate))
            {
                return false;
            }

            // Stricter than ResolveMembers: after the check, a Resolved state is no longer enough,
            // and only Valid returns true.
            if (iNewLineGrid.getState(true) != IDataGrid.GridState.Valid)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Texts are written first through fillGrid. Members are set only if that fill succeeds, so
        /// that the member lands on the cell whose text was just written.
        /// </summary>
        private Boolean SetGridValuesAndMembers(INewLineGrid iNewLineGrid, Dictionary<int, List<INewLineCellInfo>> iCellInfos)
        {
            if (iNewLineGrid == null)
            {
                return false;
            }
            if (iCellInfos == null || iCellInfos.Count == 0)
            {
                return false;
            }
            // For keys {0, 2} with column indexes up to 3, this builds a 3-row by 4-column array
            // in which row 1 is all empty strings.
            String[][] iGrid = ExtractCellInfoTexts(iCellInfos);
            if (!iNewLineGrid.fillGrid(iGrid))
            {
                return false;
            }
            SetMembers(iNewLineGrid, iCellInfos);
            return true;
        }

        /// <summary>
        /// Builds a grid of empty strings with one more row than iNewLineToInizialize and one
        /// column per header. For example, the value 2 with 5 headers gives 3 rows of 5 empty
        /// strings, which fillGrid then writes. The grid argument is not null-checked.
        /// </summary>
        public static Boolean InitializeNewLine(INewLineGrid iNewLineGrid, int iNewLineToInizialize)
        {
            int iCols = iNewLineGrid.getHeaders().size();
            String[][] iGrid = new String[iNewLineToInizialize + 1][];
            for (int iRow = 0; iRow < iNewLineToInizialize + 1; iRow++)
            {
                iGrid[iRow] = new String[iCols];
                for (int iCol = 0; iCol < iCols; iCol++)
                {
                    iGrid[iRow][iCol] = "";
                }
            }
            if (!iNewLineGrid.fillGrid(iGrid))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The size comes from the largest row key and the largest column index, plus one each. An
        /// empty dictionary gives a single empty cell. Gaps hold empty strings, and a later cell in
        /// the same row list overwrites an earlier one with the same column. Texts are placed by
        /// the dictionary key, while SetMembers uses each cell's Row property. A cell whose Row
        /// differs from its key therefore gets its text and its member on different lines.
        /// </summary>
        public static String[][] ExtractCellInfoTexts(Dictionary<int, List<INewLineCellInfo>> iCellInfos)
        {
            int iCols = GetMaxCol(iCellInfos) + 1;
            int iRows = GetMaxRow(iCellInfos) + 1;
            String[][] iGrid = new String[iRows][];
            for (int iRow = 0; iRow < iRows; iRow++)
            {
                iGrid[iRow] = new String[iCols];
                for (int iCol = 0; iCol < iCols; iCol++)
                {
                    iGrid[iRow][iCol] = "";
                }
            }
            foreach (KeyValuePair<int, List<INewLineCellInfo>> entry in iCellInfos)
            {
                foreach (INewLineCellInfo rInfo in entry.Value)
                {
                    iGrid[entry.Key][rInfo.Column] = rInfo.Text;
                }
            }
            return iGrid;
        }

        /// <summary>
        /// Same shape as ExtractCellInfoTexts, but gaps stay null. The rows are CellInfo arrays, so
        /// storing any other INewLineCellInfo implementation throws an ArrayTypeMismatchException
        /// through array covariance.
        /// </summary>
        public static INewLineCellInfo[][] ExtractCellInfos(Dictionary<int, List<INewLineCellInfo>> iCellInfos)
        {
            int iCols = GetMaxCol(iCellInfos) + 1;
            int iRows = GetMaxRow(iCellInfos) + 1;
            INewLineCellInfo[][] iGrid = new CellInfo[iRows][];
            for (int iRow = 0; iRow < iRows; iRow++)
            {
                iGrid[iRow] = new CellInfo[iCols];
            }
            foreach (KeyValuePair<int, List<INewLineCellInfo>> entry in iCellInfos)
            {
                foreach (INewLineCellInfo rInfo in entry.Value)
                {
                    iGrid[entry.Key][rInfo.Column] = rInfo;
                }
            }
            return iGrid;
        }

        private static int GetMaxRow(Dictionary<int, List<INewLineCellInfo>> iCellInfos)
        {
            // Starting at 0 means an empty dictionary yields 0 and negative keys never raise the
            // maximum. A negative key would still fail later, when the extract methods index with
            // it.
            int iRow = 0;
            if (iCellInfos.Count > 0)
            {
                foreach (KeyValuePair<int, List<INewLineCellInfo>> entry in iCellInfos)
                {
                    int key = entry.Key;
                    if (key > iRow)
                    {
                        iRow = key;
                    }
                }
            }
            return iRow;
        }

        /// <summary>
        /// The width comes from the largest column index over the cells of all dictionary entries.
        /// </summary>
        private static int GetMaxCol(Dictionary<int, List<INewLineCellInfo>> iCellInfos)
        {
            // Starting at 0 gives at least one column, even when every list is empty.
            int iCol = 0;
            if (iCellInfos.Count > 0)
            {
                foreach (KeyValuePair<int, List<INewLineCellInfo>> entry in iCellInfos)
                {
                    foreach (INewLineCellInfo rInfo in entry.Value)
                    {
                        if (rInfo.Column > iCol)
                        {
                            iCol = rInfo.Column;
                        }
                    }
                }
            }
            return iCol;
        }

        /// <summary>
        /// Only cells that carry a non-null Member are touched. Each cell is found through its own
        /// Row and Column properties, and a line or cell the grid does not have is skipped without
        /// error.
        /// </summary>
        private static void SetMembers(INewLineGrid iNewLineGrid, Dictionary<int, List<INewLineCellInfo>> iCellInfos)
        {
            if (iNewLineGrid == null || iCellInfos == null)
            {
                return;
            }
            foreach (KeyValuePair<int, List<INewLineCellInfo>> entry in iCellInfos)
            {
                foreach (INewLineCellInfo rInfo in entry.Value)
                {
                    if (rInfo.Member != null)
                    {
                        IDataGridLine line = iNewLineGrid.getLine(rInfo.Row);
                        if (line != null)
                        {
                            IDataGridCell cell = line.getCell(rInfo.Column);
                            if (cell != null)
                            {
                                cell.setCharacteristicMember(rInfo.Member);
                            }
                        }
                    }
                }
            }
        }
    }
}
