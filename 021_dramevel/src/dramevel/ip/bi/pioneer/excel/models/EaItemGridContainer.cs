/*
 * Groups one master crosstab grid with an ordered list of dependent grids that share its row axis,
 * and lays them out side by side on a worksheet as one item with a combined range. Grids join
 * through the constructors, AssignChildGrids or AddDependentItems, which set their master or
 * dependent flags and point each grid's GridContainer back to this object; Remove undoes those
 * links. PrepareRedisplay computes every grid's required range, placing each dependent one column
 * after the grid before it. SetRangeGranted and ClearRanges cut the granted container range into
 * per-grid ranges by intersection. Most redisplay calls are forwarded to the master first and then
 * to each dependent in list order, and GetCellInfo maps a sheet row to the matching dependent row
 * by comparing row members.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using java.util;
using DrameVel.Cof.Interfaces.Excel.Protection;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.NavigationPane;
using dramevel.ip.bi.pioneer.controls.Taskpane;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using dramevel.ip.bi.pioneer.core.Configuration;
using dramevel.ip.bi.pioneer.core.Interfaces;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.grid;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.models.grid.matrix;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIII;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.excel.commands.SharedAxis;
using dramevel.ip.bi.pioneer.excel.formatting;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.views;
using dramevel.ip.bi.pioneer.excel.xl;

namespace dramevel.ip.bi.pioneer.excel.models
{
    /// <summary>
    /// Range and named-range handling is delegated to an EaItemHelper, which both constructors
    /// create.
    /// </summary>
    public class EaItemGridContainer : CrModelItem, IEaItemWithNamedRange
    {
        /// <summary>
        /// Set only by AddItemGrid for a grid flagged IsMaster, and cleared by Remove(); Offset and
        /// most other members dereference it without a null check, so a master must be assigned
        /// before they are used.
        /// </summary>
        public EaItemGrid Master { get; private set; }
        /// <summary>
        /// Set only by the id-based constructor; AssignChildGrids resolves it through the item
        /// manager.
        /// </summary>
        private readonly string _masterId;
        /// <summary>
        /// Rows-axis characteristics of the dependent query being mapped; MapMembersByKey sets it
        /// before each call to GetDependentCharacteristic, which scans it.
        /// </summary>
        private IUnmodifiableList _dependentCharacteristics;

        /// <summary>
        /// List position is column position: PrepareRedisplay and MoveDependents place each
        /// dependent to the right of the one before it.
        /// </summary>
        public List<EaItemGrid> Dependents { get; } = new List<EaItemGrid>();

        public int Offset => Master.Offset;
        /// <summary>
        /// Largest fixed-row count among the master and the dependents, recomputed by
        /// PrepareRedisplay; it stays -1 until then.
        /// </summary>
        public int FixedRowsMax { get; set; } = -1;
        /// <summary>
        /// When false, PrepareRedisplay collapses the container and every dependent to single cells
        /// instead of computing full layouts.
        /// </summary>
        public bool HasAvailableData { get; set; } = true;

        /// <summary>
        /// Resolved in list order by AssignChildGrids; empty when the grid-based constructor is
        /// used.
        /// </summary>
        private readonly List<string> _dependentIds = new List<string>();
        private List<int> _lineLocations = new List<int>();

        private readonly EaItemHelper _itemHelper;
        /// <summary>
        /// True until the first ClearRanges pass completes, so that pass fully clears each grid's
        /// earlier output before the granted ranges are cleared; Remove also resets it.
        /// </summary>
        private bool _firstClearAfterSharing;
        /// <summary>
        /// Set through SetUpdateNecessary and read by DoIWantToRedisplay, which forces all grids to
        /// update while it is true; nothing in this class resets it.
        /// </summary>
        private bool _updateNecessary;

        /// <summary>
        /// Builds the container around a master that is already resolved; the container starts out
        /// with the master's requested and current ranges.
        /// </summary>
        public EaItemGridContainer(ICrModel iParent, string iKey, EaItemGrid master) : base(iParent, iKey)
        {
            IsGridContainer = true;
            _itemHelper = new EaItemHelper(this);
            // The flags must be set before AddItemGrid, which decides from IsMaster whether the
            // grid becomes Master or a dependent.
            master.IsMaster = true;
            master.IsDependent = false;
            AddItemGrid(master, -1);
            _firstClearAfterSharing = true;
            EaRangeRequested = Master.EaRangeRequested;
            EaRange = Master.EaRange;
        }

        /// <summary>
        /// Grid resolution is deferred: only ids are kept and Master stays null until
        /// AssignChildGrids succeeds, so that call must come before any member that uses Master.
        /// </summary>
        public EaItemGridContainer(ICrModel iParent, string iKey, string masterId, List<string> dependentIds) : base(iParent, iKey)
        {
            IsGridContainer = true;
            _itemHelper = new EaItemHelper(this);
            _masterId = masterId;
            _dependentIds = dependentIds;
            _firstClearAfterSharing = true;
        }

        /// <summary>
        /// Adds each grid as a dependent at dependentIndex, or appends it when the index is -1.
        /// Returns false at the first null entry, and grids added before it stay in the container.
        /// With a fixed index, every grid is inserted at the same position, so later grids end up
        /// before earlier ones: inserting A and then B at index 1 into [x] gives [x, B, A]. An
        /// index above Dependents.Count makes List.Insert throw ArgumentOutOfRangeException.
        /// </summary>
        public bool AddDependentItems(IEnumerable<EaItemGrid> dependentList, int dependentIndex)
        {
            foreach (EaItemGrid dependentGrid in dependentList)
            {
                if (dependentGrid == null)
                {
                    return false;
                }
                dependentGrid.IsMaster = false;
                dependentGrid.IsDependent = true;
                // Dependents are always marked for update when they join, whereas AddItemGrid does
                // so only when the grid has new lines.
                dependentGrid.SetUpdateNecessary(true);
                AddItemGrid(dependentGrid, dependentIndex);
            }
            return true;
        }

        /// <summary>
        /// Resolves the ids stored by the second constructor. Returns false when the master id does
        /// not name an EaItemGrid, or at the first dependent id that does not; grids resolved
        /// before that point stay added.
        /// </summary>
        public bool AssignChildGrids()
        {
            if (!(ModelApplication.ItemManager.GetItem(_masterId) is EaItemGrid grid))
            {
                return false;
            }
            grid.IsMaster = true;
            grid.IsDependent = false;
            AddItemGrid(grid, -1);

            foreach (string id in _dependentIds)
            {
                if (!(ModelApplication.ItemManager.GetItem(id) is EaItemGrid dependentGrid))
                {
                    return false;
                }
                dependentGrid.IsMaster = false;
                dependentGrid.IsDependent = true;
                AddItemGrid(dependentGrid, -1);
            }

            return true;
        }

        /// <summary>
        /// A grid flagged IsMaster replaces Master; any other grid is added to Dependents unless
        /// already present (-1 appends, other values insert at that position). Each call refreshes
        /// the grid's axis sharing info and redraws the navigation pane properties, and sets
        /// GridContainer to this container last.
        /// </summary>
        private void AddItemGrid(EaItemGrid grid, int index)
        {
            // A grid with pending new lines must be redrawn after it joins.
            if (grid.Grid.NoOfNewLines > 0)
            {
                grid.SetUpdateNecessary(true);
            }

            if (grid.IsMaster)
            {
                Master = grid;
            }
            else if (!Dependents.Contains(grid))
            {
                if (index == -1)
                {
                    Dependents.Add(grid);
                }
                else
                {
                    Dependents.Insert(index, grid);
                }
            }

            grid.DataProvider.UpdateAxisSharingInfo();
            RedrawPropertiesOfNavigationPane();
            grid.GridContainer = this;
        }

        /// <summary>
        /// Dissolves the container. The master and every dependent lose their flags, get
        /// AxisSharingDisableNewLines reset and their container link cleared, and are marked for
        /// update. The container then removes itself from the item manager and deletes its named
        /// range.
        /// </summary>
        public void Remove()
        {
            Master.IsMaster = false;
            Master.Grid.AxisSharingDisableNewLines = false;
            Master.GridContainer = null;
            Master.SetUpdateNecessary(true);
            Master.DataProvider.UpdateAxisSharingInfo();
            RedrawPropertiesOfNavigationPane();
            // From here on Master is null, so members that dereference it must not be called on
            // this container afterwards.
            Master = null;

            foreach (EaItemGrid dependent in Dependents)
            {
                dependent.IsDependent = false;
                dependent.Grid.AxisSharingDisableNewLines = false;
                dependent.GridContainer = null;
                dependent.SetUpdateNecessary(true);
                dependent.DataProvider.UpdateAxisSharingInfo();
                RedrawPropertiesOfNavigationPane();
            }
            Dependents.Clear();
            Delete();
            _firstClearAfterSharing = false;
        }

        /// <summary>
        /// Detaches one dependent and returns its former index in Dependents, or -1. The grid moves
        /// back to initialRange when one is given. Otherwise an empty grid keeps its requested
        /// width but is shifted to start at its current range column: requested columns 5..9 (width
        /// 5) with EaRange starting at column 12 become 12..16.
        /// </summary>
        public int Remove(EaItemGrid grid, EaRange initialRange)
        {
            grid.IsDependent = false;
            int iIndex = Dependents.IndexOf(grid);
            if (initialRange != null)
            {
                MoveToInitialRange(grid, initialRange);
            }
            else if (grid.HasNoData)
            {
                int width = grid.EaRangeRequested.Q.Col - grid.EaRangeRequested.P.Col + 1;
                grid.EaRangeRequested.P.Col = grid.EaRange.P.Col;
                grid.EaRangeRequested.Q.Col = grid.EaRangeRequested.P.Col + width - 1;
                grid.EaRangeRequired = grid.EaRangeRequested.Clone();
            }

            // With several dependents only this grid is unlinked. With one or none, -1 is returned
            // when the grid is not that single dependent, and the whole container is dissolved
            // when it is.
            if (Dependents.Count > 1)
            {
                grid.Grid.AxisSharingDisableNewLines = false;
                grid.GridContainer = null;
                grid.SetUpdateNecessary(true);
                grid.DataProvider.UpdateAxisSharingInfo();
                // False from List.Remove means the grid was not in the list, so -1 is reported.
                if (!Dependents.Remove(grid))
                {
                    iIndex = -1;
                }
                // The master is marked for update because the container's layout changed.
                Master.SetUpdateNecessary(true);
                RedrawPropertiesOfNavigationPane();
            }
            else
            {
                if (iIndex != 0)
                {
                    iIndex = -1;
                }
                else
                {
                    // Removing the last dependent leaves nothing to share, so the whole container
                    // is dissolved; the returned index stays 0.
                    Remove();
                }
            }
            return iIndex;
        }

        /// <summary>
        /// Moves each visible dependent that has data so it starts right after the previously
        /// placed grid (the genitor, starting with the master), then recomputes its requested and
        /// required ranges. Returns true without moving anything when the master has no provider,
        /// is offline or has no result set; otherwise false once a MoveItems call fails.
        /// </summary>
        public bool MoveDependents()
        {
            if (Master.DataProvider == null || Master.DataProvider.IsOffline() || !Master.DataProvider.IsResultSetAvailable())
            {
                return true;
            }
            bool ret = true;

            EaItemManager mgr = Master.ModelWbApplication.ItemManager;

            EaItemGrid genitor = Master;

            // Each dependent's sheet is compared with this one, so a dependent on another sheet is
            // moved even when its column offset is zero.
            string initialSheetId = Master.EaRange.PioneerSheetId;

            foreach (EaItemGrid dependent in Dependents)
            {
                if (!dependent.Invisible && !dependent.HasNoData)
                {
                    string sheetId = dependent.EaRange.PioneerSheetId;
                    int masterOffset;
                    int columns;
                    int fixedColumns;
                    if (genitor.HeadersRemoved)
                    {
                        // Column shift that puts the dependent's first required column directly
                        // after the genitor's last one: genitor Q.Col 10 and dependent P.Col 14
                        // give 10 + 1 - 14 = -3, three columns to the left.
                        masterOffset = genitor.EaRangeRequired.Q.Col + 1 - dependent.EaRangeRequired.P.Col;
                    }
                    else
                    {
                        // Fixed columns are subtracted only for a genitor that is not the master.
                        int removedColumns = genitor.IsMaster ? 0 : genitor.Grid.getFixedColumnsCount();
                        masterOffset = genitor.EaRangeRequired.Q.Col + 1 - dependent.EaRangeRequired.P.Col - removedColumns;
                    }

                    if (!(masterOffset == 0 && sheetId.Equals(initialSheetId)))
                    {
                        ret = ret && mgr.MoveItems(new List<IEaItem> { dependent }, Master.EaRange.Worksheet, masterOffset, 0, false);
                    }
                    else
                    {
                        // The dependent is already in place on the same sheet, so it only needs an
                        // update.
                        dependent.SetUpdateNecessary(true);
                    }

                    // The requested range spans all grid rows and only the data columns, because
                    // dependents do not repeat row header columns. Example: P (4,11) with 12 rows,
                    // 6 matrix columns and 2 fixed columns gives Q (15,14).
                    dependent.EaRangeRequested.Q.Row = dependent.EaRangeRequested.P.Row + dependent.Grid.getRowsCount() - 1;
                    dependent.EaRangeRequested.Q.Col = dependent.EaRangeRequested.P.Col + dependent.Grid.getMatrixColumnsCount() - dependent.Grid.getFixedColumnsCount() - 1;
                    int width = dependent.EaRangeRequested.Q.Col - dependent.EaRangeRequested.P.Col + 1;
                    columns = dependent.Grid.getMatrixColumnsCount();
                    fixedColumns = dependent.Grid.getFixedColumnsCount();
                    dependent.EaRangeRequired = dependent.EaRangeRequested;
                    // Required rows end where the master's end, so all grids share the same bottom
                    // row.
                    dependent.EaRangeRequired.Q.Row = Master.EaRangeRequired.Q.Row;

                    if (width > columns - fixedColumns)
                    {
                        dependent.EaRangeRequired.Q.Col -= fixedColumns;
                    }

                    // Records that the fixed columns are already excluded, so PrepareRedisplay
                    // does not subtract them again.
                    dependent.HeadersRemoved = true;

                    // The next dependent is placed after this one; a dependent skipped as
                    // invisible or empty never becomes the genitor.
                    genitor = dependent;
                }
            }

            return ret;
        }

        /// <summary>
        /// Moves the grid, possibly to another sheet, so that its requested top-left lands on
        /// initialRange's top-left. The move goes through the active workbook's item manager.
        /// </summary>
        private static void MoveToInitialRange(EaItemGrid grid, EaRange initialRange)
        {
            int offsetCols = initialRange.P.Col - grid.EaRangeRequested.P.Col;
            int offsetRows = initialRange.P.Row - grid.EaRangeRequested.P.Row;
            EaSession.Instance.ActiveWbApplication.ItemManager.MoveItems(new List<IEaItem> { grid },
                initialRange.Worksheet,
                offsetCols,
                offsetRows);
        }

        /// <summary>
        /// True only for a real (non-virtual) header cell flagged as a total; note that getCell
        /// takes the column first, then the row. A null grid or a missing cell gives false.
        /// </summary>
        private static bool IsTotalCell(ICrGrid grid, int row, int column)
        {
            CrHeaderCell2 headerCell = null;
            if (grid != null)
            {
                ICrGridCell cell = grid.getCell(column, row);
                if (cell != null && !cell.IsVirtual)
                {
                    headerCell = cell as CrHeaderCell2;
                }
            }
            return headerCell != null && headerCell.IsTotal;
        }

        /// <summary>
        /// Checks the master's first column, where its row headers start.
        /// </summary>
        public bool IsTotalRow(int row)
        {
            return IsTotalCell(Master.Grid, row, 0);
        }

        /// <summary>
        /// Checks row 0 of the given grid, the top row of its column headers.
        /// </summary>
        public bool IsTotalColumn(ICrGrid grid, int column)
        {
            return IsTotalCell(grid, 0, column);
        }

        /// <summary>
        /// Checks the master's last fixed column, the one right before its data columns.
        /// </summary>
        public bool IsLastFixedCellInMasterRowTotal(int row)
        {
            return IsTotalCell(Master.Grid, row, Master.Grid.getFixedColumnsCount() - 1);
        }

        /// <summary>
        /// Checks the grid's last fixed row, the one right above its data rows.
        /// </summary>
        public bool IsLastFixedCellInDependentColumnTotal(ICrGrid grid, int column)
        {
            return IsTotalCell(grid, grid.getFixedRowsCount() - 1, column);
        }

        /// <summary>
        /// Takes the column header tuple in row 0 of the grid and returns the emphasis flag of the
        /// data cell for the first structure member that has one. Returns false when there is no
        /// tuple or no such member.
        /// </summary>
        public bool IsEmphasized(int column, EaItemGrid grid)
        {
            IRsAxisTuple tuple = GetDependentTuple(column, grid);
            if (tuple == null)
            {
                return false;
            }

            Iterator it = tuple.characteristicMemberIterator();
            while (it.hasNext())
            {
                IQvCharacteristicMember member = it.next() as IQvCharacteristicMember;

                if (!(member is null))
                {
                    if (member is IQvStructureMember sm)
                    {
                        IQueryView queryView = member.getCharacteristic()?.getQueryView();
                        IQvDataCell cell = queryView?.getDataCell(sm);
                        if (cell != null)
                        {
                            return cell.isEmphasized();
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Forwards to each grid's own CalculateOffset; PrepareRedisplay calls it only after
        /// FixedRowsMax is set.
        /// </summary>
        private void CalculateOffsets()
        {
            Master.CalculateOffset();
            foreach (EaItemGrid dependent in Dependents)
            {
                dependent.CalculateOffset();
            }
        }

        /// <summary>
        /// Translates master row members into members of the dependent query, one per master member
        /// and in the same order, or returns an empty list when any member has no counterpart. When
        /// a master member's characteristic cannot be found at all, the members collected so far
        /// are returned. FindDependentRow then rejects that list because its count differs from the
        /// master's.
        /// </summary>
        private List<IQvCharacteristicMember> MapMembersByKey(List<IQvCharacteristicMember> masterMembers, IQueryView dependentQuery)
        {
            bool isMappable = true;
            var dependentMembers = new List<IQvCharacteristicMember>();

            foreach (IQvCharacteristicMember masterMember in masterMembers)
            {
                // Reassigned on every iteration, because GetDependentCharacteristic reads this
                // field rather than taking the list as a parameter.
                _dependentCharacteristics = dependentQuery.getRowsAxis().getCharacteristics();

                // Lookup order: a dependent name equal to the master name (or equal text, when
                // text matching is configured); then equal base object names; then a dependent
                // base name equal to the master name; then a dependent name equal to the master
                // base name. The first non-null result wins.
                IQvCharacteristic dependentCharacteristic = GetDependentCharacteristic(false, masterMember?.getCharacteristic().getName(), masterMember?.getCharacteristic().getText()) ??
                    GetDependentCharacteristic(true, masterMember?.getCharacteristic().getBaseInfoObjectName());

                if (dependentCharacteristic is null)
                {
                    dependentCharacteristic = GetDependentCharacteristic(true, masterMember?.getCharacteristic().getName());
                }

                if (dependentCharacteristic is null)
                {
                    dependentCharacteristic = GetDependentCharacteristic(false, masterMember?.getCharacteristic().getBaseInfoObjectName());
                }

                IQvCharacteristic characteristic = dependentCharacteristic;

                IQvCharacteristicMember foundMember = null;

                if (characteristic == null)
                {
                    return dependentMembers;
                }

                // Hierarchy members are matched by global identifier. For flat characteristics, a
                // result member maps to the dependent's result member and any other member is
                // matched by name.
                if (characteristic.isHierarchyAssigned())
                {
                    if (masterMember != null)
                    {
                        foundMember = characteristic.getMemberByGlobalIdentifier(masterMember?.getGlobalMemberIdentifier()) as IQvCharacteristicMember;
                    }
                }
                else if (masterMember != null)
                {
                    foundMember = Equals(masterMember.getType(), MemberType.RESULT)
                        ? characteristic.getResultMember()
                        : characteristic.getMember(masterMember?.getName()) as IQvCharacteristicMember;
                }

                if (foundMember != null)
                {
                    dependentMembers.Add(foundMember);
                }
                else
                {
                    // One unmatched member makes the whole row unmappable, so the partial list is
                    // discarded below.
                    isMappable = false;
                    break;
                }
            }

            if (!isMappable)
                dependentMembers.Clear();

            return dependentMembers;
        }

        /// <summary>
        /// Scans all characteristics without stopping at a hit, so the last of several name matches
        /// wins. A text match is taken only while no name match has been seen, and only when
        /// includeBase is false, text is given and MatchDimensionsByText is on. Example: [B(text
        /// t), A(name x)] searched with name x and text t first takes B by text, then A overwrites
        /// it by name, so A is returned.
        /// </summary>
        private IQvCharacteristic GetDependentCharacteristic(bool includeBase, string name, string text = null)
        {
            IQvCharacteristic dependentCharacteristic = null;
            for (var i = 0; i < _dependentCharacteristics.size(); i++)
            {
                if (_dependentCharacteristics.get(i) is IQvCharacteristic el)
                {
                    var compareToName = includeBase ? el.getBaseInfoObjectName() : el.getName();

                    if (compareToName == name)
                    {
                        dependentCharacteristic = el;
                    }

                    if (dependentCharacteristic == null && text != null && !includeBase &&
                        new DimensionSyncConfiguration().MatchDimensionsByText.Value &&
                        el.getText() == text)
                    {
                        dependentCharacteristic = el;
                    }
                }
            }
            return dependentCharacteristic;
        }

        /// <summary>
        /// UNSPECIFIED stands for a missing grid, provider or query view, so callers can test for
        /// NO_DATA_AVAILABLE without null checks.
        /// </summary>
        private CrResultSetState GetGridsResultSetState(EaItemGrid grid)
        {
            CrQueryView cqv = grid?.DataProvider?.CrQueryView;
            if (cqv == null)
            {
                return CrResultSetState.UNSPECIFIED;
            }

            return cqv.GetResultSetState();
        }

        /// <summary>
        /// Returns the header cell's tuple at the given column of row 0. Returns null for a grid
        /// reporting no data, and when that cell is missing, virtual or not a header cell.
        /// </summary>
        private IRsAxisTuple GetDependentTuple(int column, EaItemGrid grid)
        {
            if (GetGridsResultSetState(grid) == CrResultSetState.NO_DATA_AVAILABLE)
            {
                return null;
            }

            ICrGridCell gridCell = grid.Grid.getCell(column, 0);

            if (gridCell == null || gridCell.IsVirtual)
            {
                return null;
            }

            if (!(gridCell is ICrHeaderCell cell))
            {
                return null;
            }

            return cell.Tuple;
        }

        /// <summary>
        /// Maps a row of the container (the rows as they are written into the sheet) to the row of
        /// the given crosstab. Rows above the crosstab's own header are fill header cells. A data row
        /// of a dependent crosstab is the dependent's row whose members match those of the master's
        /// row; a master row without such a dependent row gives fill cells.
        /// </summary>
        public TargetCell GetCellInfo(int row, EaItemGrid grid)
        {
            // MatrixRow starts as the row relative to this grid's own offset; with grid.Offset 1,
            // container row 3 is matrix row 2.
            var target = new TargetCell
            {
                GridRow = row,
                MatrixRow = row - grid.Offset,
                CellType = CellType.Cell
            };

            // Rows above a grid that has fewer header rows than the tallest grid are padding: with
            // offset 1, container row 0 gives MatrixRow -1.
            if (target.MatrixRow < 0)
            {
                target.CellType = CellType.FillHeaderCell;
                return target;
            }

            // Master header rows keep the offset-based MatrixRow, because header rows line up by
            // offset rather than by members.
            int masterRow = row - Master.Offset;
            if (masterRow < Master.Grid.getFixedRowsCount())
            {
                return target;
            }

            // The total flag always comes from the master row, also for dependent cells.
            target.IsResultCell = IsTotalRow(masterRow);
            if (grid == Master)
            {
                return target;
            }

            // For a dependent, the matrix row is replaced by the member-matched row, and the cell
            // is filled when no row matches.
            int dependentRow = FindDependentRow(masterRow, grid);
            if (dependentRow < 0)
            {
                target.CellType = CellType.FillCell;
            }
            else
            {
                target.MatrixRow = dependentRow;
            }
            return target;
        }

        /// <summary>
        /// The dependent's data row whose members are those of the master's row, -1 when there is
        /// none. A dependent without row headers follows the master row by row.
        /// </summary>
        private int FindDependentRow(int masterRow, EaItemGrid grid)
        {
            int fixedRows = grid.Grid.getFixedRowsCount();
            int rowsCount = grid.Grid.getRowsCount();
            // The row at the same distance below the data start: a master with 2 fixed rows, a
            // dependent with 1 and master row 5 give 5 - 2 + 1 = 4.
            int positionalRow = masterRow - Master.Grid.getFixedRowsCount() + fixedRows;

            IRsAxisTuple masterTuple = GetMasterTuple(masterRow);
            IQueryView dependentQuery = grid.DataProvider?.CrQueryView?.QueryView;
            // Positional mapping is used when the master row has no tuple, the dependent has no
            // query view, or the dependent's first data row has no header cell in column 0.
            if (masterTuple == null || dependentQuery == null || !(grid.Grid.getCell(0, fixedRows) is ICrHeaderCell))
            {
                return positionalRow < rowsCount ? positionalRow : -1;
            }

            List<IQvCharacteristicMember> masterMembers = GetTupleMembers(masterTuple);
            List<IQvCharacteristicMember> dependentMembers = MapMembersByKey(masterMembers, dependentQuery);
            // An empty or short mapping means at least one master member has no counterpart, so no
            // row can match.
            if (dependentMembers.Count == 0 || dependentMembers.Count != masterMembers.Count)
            {
                return -1;
            }

            // Linear search over data rows; the first row whose members equal the mapped ones in
            // the same order wins, and members are compared with Equals.
            for (int r = fixedRows; r < rowsCount; r++)
            {
                if (!(grid.Grid.getCell(0, r) is ICrHeaderCell cell) || cell.Tuple == null)
                {
                    continue;
                }
                List<IQvCharacteristicMember> rowMembers = GetTupleMembers(cell.Tuple);
                if (rowMembers.Count == dependentMembers.Count && rowMembers.SequenceEqual(dependentMembers))
                {
                    return r;
                }
            }
            return -1;
        }

        /// <summary>
        /// Collects the tuple's characteristic members in iteration order and skips entries of
        /// other types.
        /// </summary>
        private static List<IQvCharacteristicMember> GetTupleMembers(IRsAxisTuple tuple)
        {
            var members = new List<IQvCharacteristicMember>();
            Iterator it = tuple.characteristicMemberIterator();
            while (it.hasNext())
            {
                if (it.next() is IQvCharacteristicMember member)
                {
                    members.Add(member);
                }
            }
            return members;
        }

        /// <summary>
        /// Null when the master's column 0 at that row is not a header cell.
        /// </summary>
        private IRsAxisTuple GetMasterTuple(int iMasterRow)
        {
            if (!(Master.Grid.getCell(0, iMasterRow) is ICrHeaderCell cell))
            {
                return null;
            }

            return cell.Tuple;
        }

        #region IEaItemWithNamedRange

        public string NamePrefix => "SAP";

        public void DeleteNamedRange()
        {
            _itemHelper?.DeleteNamedRange();
        }

        #endregion IEaItemWithNamedRange

        /// <summary>
        /// The cast throws InvalidCastException when the parent application is not an
        /// EaModelWbApplication.
        /// </summary>
        public EaModelWbApplication ModelWbApplication => (EaModelWbApplication)ModelApplication;

        /// <summary>
        /// All three ranges are stored in the item helper. EaRange receives the granted range in
        /// SetRangeGranted, and EaRangeRequired is computed in PrepareRedisplay and SyncRange.
        /// </summary>
        public EaRange EaRange
        {
            get => _itemHelper.EaRange;
            set => _itemHelper.EaRange = value;
        }

        public EaRange EaRangeRequested
        {
            get => _itemHelper.EaRangeRequested;
            set => _itemHelper.EaRangeRequested = value;
        }

        public EaRange EaRangeRequired
        {
            get => _itemHelper.EaRangeRequired;
            set => _itemHelper.EaRangeRequired = value;
        }

        /// <summary>
        /// Filled by UnlockDimensionSynchronizationRelationships with the characteristics it
        /// unlocked; null until then.
        /// </summary>
        public List<CrDimensionSyncCharacteristic> UnlockedDimensionSyncs { get; set; }

        public void SetUpdateNecessary(bool value)
        {
            _updateNecessary = value;
        }

        /// <summary>
        /// Returns false while the master's provider pauses redisplay. Otherwise every grid is
        /// asked, with none skipped after a true answer. If any grid wants to redisplay or the
        /// container's own flag is set, all grids are marked for update so they redraw together.
        /// </summary>
        public bool DoIWantToRedisplay()
        {
            bool ret = false;

            if (Master.DataProvider.IsRedisplayPaused)
            {
                return false;
            }

            if (Master.DoIWantToRedisplay())
            {
                ret = true;
            }

            foreach (EaItemGrid dependent in Dependents)
            {
                if (dependent.DoIWantToRedisplay())
                {
                    ret = true;
                }
            }

            if (ret || _updateNecessary)
            {
                Master.SetUpdateNecessary(true);

                foreach (EaItemGrid dependent in Dependents)
                {
                    dependent.SetUpdateNecessary(true);
                }
            }
            return ret || _updateNecessary;
        }

        /// <summary>
        /// Each grid appends its providers to the caller's list, the master first.
        /// </summary>
        public void GetObjectsForMassCall(List<ICrDataProvider> cListDpsForResultSetGet)
        {
            Master.GetObjectsForMassCall(cListDpsForResultSetGet);
            foreach (EaItemGrid dependent in Dependents)
            {
                dependent.GetObjectsForMassCall(cListDpsForResultSetGet);
            }
        }

        /// <summary>
        /// When nothing wants to redisplay and no required range exists yet, the required range is
        /// only copied from the requested one. Otherwise each grid prepares with new lines disabled
        /// and offsets are calculated. Each grid's required range is then set so the dependents
        /// follow the master column by column, and the container's required range covers them all.
        /// </summary>
        public void PrepareRedisplay()
        {
            if (!DoIWantToRedisplay() && EaRangeRequired == null)
            {
                EaRangeRequired = EaRangeRequested.Clone();
                return;
            }

            // New lines are disabled on every grid before its own PrepareRedisplay; Remove turns
            // them back on.
            Master.Grid.AxisSharingDisableNewLines = true;
            Master.PrepareRedisplay();

            EaCell p;
            EaCell q;
            // Without data the layout collapses: the container shrinks to its top-left cell and
            // each dependent to the cell right of it. Example: top-left (3,2) gives the container
            // (3,2)..(3,2) and every dependent (3,3)..(3,3).
            if (!HasAvailableData)
            {
                if (EaRangeRequired != null)
                {
                    p = EaRangeRequired.P.Clone();
                    q = EaRangeRequired.Q.Clone();
                }
                else
                {
                    p = EaRange.P.Clone();
                    q = EaRange.Q.Clone();
                }
                q.Row = p.Row;
                q.Col = p.Col;
                EaRangeRequired = new EaRange(p, q);

                foreach (EaItemGrid dependent in Dependents)
                {
                    dependent.EaRangeRequired = EaRangeRequired.Clone();
                    dependent.EaRangeRequired.P.Col++;
                    dependent.EaRangeRequired.Q.Col = dependent.EaRangeRequired.P.Col;
                    dependent.EaRange = dependent.EaRangeRequired.Clone();
                }

                return;
            }

            Master.HasNoData = !Master.IsResultSetAvailable(false);

            // FixedRowsMax must hold the tallest header before CalculateOffsets runs below.
            int rows = Master.Grid.getFixedRowsCount();
            FixedRowsMax = rows;

            foreach (EaItemGrid dependent in Dependents)
            {
                dependent.Grid.AxisSharingDisableNewLines = true;
                dependent.PrepareRedisplay();

                int dependentRows = dependent.Grid.getFixedRowsCount();
                if (dependentRows > FixedRowsMax)
                {
                    FixedRowsMax = dependentRows;
                }
            }

            CalculateOffsets();
            // The start corner comes from the required range when one exists, otherwise from the
            // current range.
            if (EaRangeRequired != null)
            {
                p = EaRangeRequired.P.Clone();
                q = EaRangeRequired.Q.Clone();
            }
            else
            {
                p = EaRange.P.Clone();
                q = EaRange.Q.Clone();
            }

            // The master spans from the container's top row through its matrix rows, shifted down
            // by its offset. Example: P.Row 5, 10 matrix rows and offset 1 give Q.Row 15; with no
            // rows it spans only Offset rows past P.
            Master.EaRangeRequired.P.Row = p.Row;
            if (Master.Grid.getRowsCount() > 0)
            {
                Master.EaRangeRequired.Q.Row = Master.EaRangeRequired.P.Row + Master.Grid.getMatrixRowsCount() - 1 + Master.Offset;
            }
            else
            {
                Master.EaRangeRequired.Q.Row = Master.EaRangeRequired.P.Row + Master.Offset;
            }

            // The column count adds up the master's matrix columns plus each dependent's data
            // columns.
            int columns = Master.Grid.getMatrixColumnsCount();

            EaItemGrid previous = Master;

            foreach (EaItemGrid dependent in Dependents)
            {
                // Fixed columns are dropped from a dependent's required range only once;
                // HeadersRemoved prevents subtracting them again.
                if (!dependent.HeadersRemoved)
                {
                    dependent.EaRangeRequired.Q.Col -= dependent.Grid.getFixedColumnsCount();
                    dependent.HeadersRemoved = true;
                }
                // noResultSet holds the result of IsResultSetAvailable(false), and only when it is
                // true are the dependent's data columns counted.
                bool noResultSet = dependent.IsResultSetAvailable(false);
                int cellsUsed = 0;

                // A dependent without a result set that is not yet marked empty gets a warning
                // naming it and the master. Setting HasNoData makes the warning appear only once.
                if (!noResultSet && !dependent.HasNoData)
                {
                    var message = MessageHelper.CreateWarning(114226, dependent.GetDisplayText(), Master.GetDisplayText());
                    EaSession.Instance.Messenger.Add(message);
                    dependent.HasNoData = true;
                }
                if (noResultSet)
                {
                    dependent.HasNoData = false;
                    cellsUsed = dependent.Grid.getMatrixColumnsCount() - dependent.Grid.getFixedColumnsCount();
                }
                columns += cellsUsed;

                dependent.EaRangeRequired.P.Row = p.Row;
                dependent.EaRangeRequested.P.Row = dependent.EaRangeRequired.P.Row;

                dependent.EaRangeRequired.Q.Row = Master.EaRangeRequired.Q.Row;
                dependent.EaRangeRequested.Q.Row = dependent.EaRangeRequired.Q.Row;


                // Each dependent starts one column after the previous grid's required end, and one
                // without columns still takes one column. Example: master ending at column 6 and a
                // dependent with 4 matrix and 1 fixed columns give cellsUsed 3 and columns 7..9,
                // so the next dependent starts at 10.
                dependent.EaRangeRequired.P.Col = previous.EaRangeRequired.Q.Col + 1;
                dependent.EaRangeRequested.P.Col = dependent.EaRangeRequired.P.Col;

                if (cellsUsed > 0)
                {
                    dependent.EaRangeRequired.Q.Col = dependent.EaRangeRequired.P.Col + cellsUsed - 1;
                }
                else
                {
                    dependent.EaRangeRequired.Q.Col = dependent.EaRangeRequired.P.Col;
                }
                dependent.EaRangeRequested.Q.Col = dependent.EaRangeRequired.Q.Col;

                previous = dependent;
            }

            // Example: P (5,2), a master with 4 matrix columns and a dependent using 3 give
            // columns 7, so Q.Col = 2 + 7 - 1 = 8.
            q.Col = p.Col + columns - 1;
            q.Row = p.Row + Master.Offset + Master.Grid.getMatrixRowsCount() - 1;


            // Clamped so an empty layout still yields a one-cell range.
            if (q.Row < p.Row)
            {
                q.Row = p.Row;
            }

            if (q.Col < p.Col)
            {
                q.Col = p.Col;
            }

            EaRangeRequired = new EaRange(p, q);
        }

        /// <summary>
        /// Finds a parking cell past everything on the sheet. It starts from the row and column
        /// counts of the sheet's used range (the active sheet when the grid has no range). These
        /// are raised to the bottom-right of any container under the same parent, then moved one
        /// column right. Example: a used range of 20 rows by 8 columns and another container ending
        /// at (25,6) give cell (25,9).
        /// </summary>
        private EaRange MoveEmptyRanges(EaItemGrid grid)
        {
            EaWorksheet currentSheet = grid?.EaRange?.Worksheet;
            int row;
            int col;

            if (currentSheet != null)
            {
				row = (int)currentSheet.Worksheet.UsedRange.Rows.Count;
                col = (int)currentSheet.Worksheet.UsedRange.Columns.Count;
			}
            else
            {
				row = (int)((dynamic)EaSession.Instance.ActiveWbApplication.CofWorkbook.ActiveSheet.Worksheet).UsedRange.Rows.Count;
                col = (int)((dynamic)EaSession.Instance.ActiveWbApplication.CofWorkbook.ActiveSheet.Worksheet).UsedRange.Columns.Count;
			}
			
            foreach (var entry in EaSession.Instance.ActiveApplication.ItemManager.Items)
            {
                if (entry.Value is EaItemGridContainer genitor && Equals(genitor.Parent.Key, Parent.Key))
                {
                    if (genitor.EaRangeRequired.Q.Row > row)
                    {
                        row = genitor.EaRangeRequired.Q.Row;
                    }

                    if (genitor.EaRangeRequired.Q.Col > col)
                    {
                        col = genitor.EaRangeRequired.Q.Col;
                    }
                }
            }
            col++;

            EaWorksheet dstWS = currentSheet ?? grid?.ModelWbApplication?.GetActiveSheet();

            EaRange rng = new EaRange(row, col, row, col, dstWS)
            {
                P = { Row = row, Col = col },
                Q = { Row = row, Col = col }
            };

            return rng;
        }

        /// <summary>
        /// Returns the part of the granted container range that covers the grid's required range. A
        /// grid with no data, or one whose required range does not overlap, gets a parking cell
        /// from MoveEmptyRanges; only the non-overlapping case changes Invisible.
        /// </summary>
        private EaRange CalculateDependentRangeGranted(EaRange containerRangeGranted, EaItemGrid grid)
        {
            if (grid.HasNoData)
            {
                return MoveEmptyRanges(grid);
            }

            IRange containerRange = containerRangeGranted.GetXlRange();
            IRange gridRange = grid.EaRangeRequired?.GetXlRange();
            IRange intersection = null;
            if (gridRange != null)
            {
                intersection = containerRange.Application.Intersect(containerRange, gridRange);
            }
            EaRange ret;
            if (intersection != null && intersection.XlObj != null)
            {
                ret = new EaRange();
                ret.CreateFromXlRange(intersection, ModelWbApplication);
                grid.Invisible = false;
            }
            else
            {
                grid.Invisible = true;
                ret = MoveEmptyRanges(grid);
            }

            return ret;
        }

        /// <summary>
        /// When rendering is not possible, only the dependents' ranges are cleared and the master
        /// is left alone. The first call after sharing began fully clears each grid, formatting
        /// included when ApplyFormatting is on. Then each grid clears within its share of the
        /// granted range.
        /// </summary>
        public void ClearRanges(EaRange rangeGranted, IEaRedisplayHelper redisplayHelper, EaItemCuttingEnum cuttingEnum)
        {
            if (!ContainerRenderingPossible())
            {
                ClearDependentRanges();
                return;
            }

            if (_firstClearAfterSharing)
            {
                if (Master.ApplyFormatting.BoolValue)
                {
                    Master.ClearRange();
                }
                else
                {
                    Master.ClearContents();
                }
            }

            EaRange masterRangeGranted = CalculateDependentRangeGranted(rangeGranted, Master);
            Master.ClearRanges(masterRangeGranted, redisplayHelper, cuttingEnum);

            foreach (EaItemGrid dependent in Dependents)
            {
                var dependentRange = CalculateDependentRangeGranted(rangeGranted, dependent);

                if (_firstClearAfterSharing)
                {
                    if (dependent.ApplyFormatting.BoolValue)
                    {
                        dependent.ClearRange();
                    }
                    else
                    {
                        dependent.ClearContents();
                    }
                }
                if (dependentRange != null)
                {
                    dependent.ClearRanges(dependentRange, redisplayHelper, cuttingEnum);
                }
            }

            _firstClearAfterSharing = false;
        }

        /// <summary>
        /// True only when a master exists, its provider is not offline (a missing provider also
        /// counts as not offline) and its result set is available.
        /// </summary>
        private bool ContainerRenderingPossible()
        {
            if (Master != null)
            {
                if (Master.DataProvider?.IsOffline() != true)
                {
                    return Master.IsResultSetAvailable(true, false);
                }
            }
            return false;
        }

        /// <summary>
        /// Clears contents and formatting of each dependent's current, requested and required
        /// ranges; missing ranges are logged at verbose level and skipped.
        /// </summary>
        private void ClearDependentRanges()
        {
            foreach (EaItemGrid dependent in Dependents)
            {
                IRange iXlRange = dependent?.EaRange?.GetXlRange();
                IRange iXlRangeRequested = dependent?.EaRangeRequested?.GetXlRange();
                IRange iXlRangeRequired = dependent?.EaRangeRequired?.GetXlRange();

                if (iXlRange == null || iXlRangeRequested == null || iXlRangeRequired == null)
                {
                    if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                    {
                        CoLogger.Write("EaItemGridContainer.ClearDependentRanges: At least one of the ranges returned null ",
                            CoLogger.Severity.Verbose);
                    }
                }

                iXlRange?.ClearContents();
                iXlRange?.Clear();

                iXlRangeRequested?.ClearContents();
                iXlRangeRequested?.Clear();

                iXlRangeRequired?.ClearContents();
                iXlRangeRequired?.Clear();
            }
        }

        /// <summary>
        /// Does nothing, not even storing the granted range, when any dependent's provider is
        /// offline. Otherwise the container takes the granted range and hands each grid its
        /// intersection with it, the master first.
        /// </summary>
        public void SetRangeGranted(EaRange rangeGranted, IEaRedisplayHelper redisplayHelper, EaItemCuttingEnum cuttingEnum)
        {
            foreach (EaItemGrid dependent in Dependents)
            {
                if (dependent.DataProvider.IsOffline())
                {
                    return;
                }
            }

            EaRange = rangeGranted;
            EaRange masterRangeGranted = CalculateDependentRangeGranted(EaRange, Master);
            Master.SetRangeGranted(masterRangeGranted, redisplayHelper, cuttingEnum);

            foreach (EaItemGrid dependent in Dependents)
            {
                var dependentRange = CalculateDependentRangeGranted(EaRange, dependent);
                dependent.SetRangeGranted(dependentRange, redisplayHelper, cuttingEnum);
            }
        }

        /// <summary>
        /// When the master's data was cleaned, a placeholder replaces the grids. The whole range
        /// gets the data-removed style and header text, and the area past the master's fixed rows
        /// and columns is merged and filled with the provider's in-place message. Otherwise every
        /// grid redisplays itself.
        /// </summary>
        public void Redisplay(IEaRedisplayHelper redisplayHelper)
        {
            if (Master.DataProvider.Cleaned.BoolValue)
            {
                IRange range = EaRange.GetXlRange();
                IStyle dataRemovedStyle = ModelWbApplication.Workbook.Styles.GetItem(EaStyleSet.StyleNames.DataRemoved);

                if (dataRemovedStyle != null)
                {
                    range.Style = dataRemovedStyle;
                }

                string headerText = CoLanguageOptions.GetLocalizedText("msg.DataCleanedHeader", "Data removed");

                range.SetValue2(headerText);

                // Example: range (5,2)..(20,10) with 2 fixed rows and 1 fixed column gives the
                // merged area (7,3)..(20,10).
                int p1row = EaRange.P.Row + Master.Grid.getFixedRowsCount();
                int p1col = EaRange.P.Col + Master.Grid.getFixedColumnsCount();
                int q2row = EaRange.Q.Row;
                int q2col = EaRange.Q.Col;

                var eaRange = new EaRange(p1row, p1col,
                                          q2row, q2col, EaRange.Worksheet);

                IRange eaXlRange = eaRange.GetXlRange();
                // Emptied first, because the header text was just written into every cell and a
                // merge keeps only the top-left value.
                eaXlRange.SetValue2(string.Empty);
                eaXlRange.Merge();

                // Styles are applied only when they exist in the workbook.
                IStyle dataCellStyle = ModelWbApplication.Workbook.Styles.GetItem(EaStyleSet.StyleNames.DataCell);
                if (dataCellStyle != null)
                {
                    eaXlRange.Style = dataCellStyle;
                }

                eaXlRange.SetValue2(Master.DataProvider.GetInplaceMessage());
                eaXlRange.HorizontalAlignment = EaXlHAlign.xlHalignCenter;
                eaXlRange.VerticalAlignment = EaXlVAlign.xlVAlignCenter;
                eaXlRange.WrapText = true;

                range.AutoFit();

                // Borders are drawn on the master and on each dependent even though only the
                // master's provider was checked.
                Master.RenderBordersForRemovedData();
                foreach (EaItemGrid dependent in Dependents)
                {
                    dependent.RenderBordersForRemovedData();
                }
            }
            else
            {
                Master.Redisplay(redisplayHelper);

                foreach (EaItemGrid dependent in Dependents)
                {
                    dependent.Redisplay(redisplayHelper);
                }
            }
        }

        public void RedisplaySize()
        {
            Master.RedisplaySize();

            foreach (EaItemGrid dependent in Dependents)
            {
                dependent.RedisplaySize();
            }
        }

        public EaMultiRange GetAutoFitMultiRange()
        {
            EaMultiRange autoFitMultiRange = new EaMultiRange();

            autoFitMultiRange.AddMultiRange(Master.GetAutoFitMultiRange());

            foreach (EaItemGrid dependent in Dependents)
            {
                autoFitMultiRange.AddMultiRange(dependent.GetAutoFitMultiRange());
            }

            return autoFitMultiRange;
        }

        public void WrapTexts()
        {
            Master.WrapTexts();

            foreach (EaItemGrid dependent in Dependents)
            {
                dependent.WrapTexts();
            }
        }

        public void FinalizeRedisplay()
        {
            Master.FinalizeRedisplay();

            foreach (EaItemGrid dependent in Dependents)
            {
                dependent.FinalizeRedisplay();
            }
        }

        /// <summary>
        /// True when the master or some dependent reports handling the change; the master is always
        /// asked.
        /// </summary>
        public bool HandleSheetChange(IRange iXlRange, EaMultiRange target, ILockUnlockInfo lockUnlockInfo)
        {
            bool ret = Master.HandleSheetChange(iXlRange, target, lockUnlockInfo);

            return Dependents.Aggregate(ret, (current, grid) => current || grid.HandleSheetChange(iXlRange, target, lockUnlockInfo));
        }

        /// <summary>
        /// Returns true without syncing when the master has no required range. Otherwise it syncs
        /// the master and then each dependent that has a required range. The container range is
        /// rebuilt from the master's required range, raised to the highest dependent top row and
        /// widened to the rightmost dependent column.
        /// </summary>
        public bool SyncRange(ref bool cChanged, IRange xlTarget, EaMultiRange target)
        {
            if (Master.EaRangeRequired == null)
            {
                return true;
            }

            bool ret = Master.SyncRange(ref cChanged, xlTarget, target);

            EaRange requiredContainerRange = Master.EaRangeRequired.Clone();
            foreach (EaItemGrid dependent in Dependents)
            {
                if (dependent.EaRangeRequired != null)
                {
                    ret = ret && dependent.SyncRange(ref cChanged, xlTarget, target);

                    if (requiredContainerRange.P.Row > dependent.EaRangeRequired.P.Row)
                    {
                        requiredContainerRange.P.Row = dependent.EaRangeRequired.P.Row;
                    }

                    if (requiredContainerRange.Q.Col < dependent.EaRangeRequired.Q.Col)
                    {
                        requiredContainerRange.Q.Col = dependent.EaRangeRequired.Q.Col;
                    }
                }
            }
            EaRangeRequired = requiredContainerRange;
            EaRange = EaRangeRequired;
            return ret;
        }

        /// <summary>
        /// some properties must redrawn in case the structure was changed
        /// </summary>
        private static void RedrawPropertiesOfNavigationPane()
        {
            // Called after every change to the grids' membership; does nothing when there is no
            // active taskpane or it has no navigation pane.
            CnAbstractTaskpaneBase taskpanase = EaSession.Instance?.TaskpaneManager?.GetActiveTaskpane();
            if (taskpanase?.GetTaskpaneItem(CnAbstractTaskpaneBase.TaskpaneItems.PivotingPane) is CnNavigationPane navigationPane)
            {
                navigationPane.ForceRedrawOfPropertiesControl();
            }  
        }

        public override void ProcessFirstRefresh()
        {
        }

        public override void PrepareForRestart()
        {
        }

        /// <summary>
        /// After the base calculations, dependents are aligned once the master's provider has
        /// finished assigning and its query view requests it. The request flag is cleared even when
        /// the command lookup yields nothing, so alignment runs at most once per request.
        /// </summary>
        public override void DoPendingCalculations()
        {
            base.DoPendingCalculations();
            if (Master.DataProvider.AssignedFinished && Master.DataProvider.CrQueryView.UpdateDependents)
            {
                if (EaSession.Instance.CommandManager.MainCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.commands.SharedAxis.ShareSingelSlave") is EaCommandShareDependent command)
                {
                    command.AlignDependents(Master, Dependents);
                }
                Master.DataProvider.CrQueryView.UpdateDependents = false;
            }
        }

        /// <summary>
        /// Removes the container from the active workbook's item manager under its key and deletes
        /// its named range; the grids themselves are not touched.
        /// </summary>
        public override void Delete()
        {
            EaSession.Instance.ActiveWbApplication.ItemManager.RemoveItem(mKey.StringValue);
            if (_itemHelper != null)
            {
                _itemHelper.DeleteNamedRange();
            }
        }

        /// <summary>
        /// Releases the master first, then each dependent in list order.
        /// </summary>
        public override void Release()
        {
            Master.Release();

            foreach (var grid in Dependents)
            {
                grid.Release();
            }
        }

        public override void FindDirectlyDependingModels(List<ICrModel> cDepending)
        {

        }

        public override void OnModelChangedEvent(CoEventArgs eventArgs)
        {

        }

        /// <summary>
        /// Replaces UnlockedDimensionSyncs with a new list. Then, for every grid with a
        /// synchronization state, it unlocks each locked characteristic and records it;
        /// characteristics that were already unlocked are not recorded.
        /// </summary>
        public void UnlockDimensionSynchronizationRelationships(List<EaItemGrid> grids)
        {
            UnlockedDimensionSyncs = new List<CrDimensionSyncCharacteristic>();

            foreach (KeyValuePair<string, CrDimensionSyncCharacteristic> dependentCharacteristic in grids
                .Where(dependentGrid => dependentGrid.DataProvider?.DimensionSynchronizationState != null)
                .SelectMany(dependentGrid => dependentGrid.DataProvider.DimensionSynchronizationState.Characteristics, 
                    (dependentGrid, dependentCharacteristic) => new { dependentGrid, dependentCharacteristic })
                .Where(@t => @t.dependentCharacteristic.Value.IsLocked)
                .Select(@t => @t.dependentCharacteristic))
            {
                dependentCharacteristic.Value.IsLocked = false;
                UnlockedDimensionSyncs.Add(dependentCharacteristic.Value);
            }
        }

        /// <summary>
        /// Refreshes the dimensions of the master and the given grid for the axis. Then every
        /// master row characteristic drops every row characteristic of the grid as its dependent.
        /// </summary>
        public void RemoveDimensionLinkRelationships(EaItemGrid grid, CrQvAxis.AxisEnum axis)
        {
            Master.SetDimensions(axis);
            grid.SetDimensions(axis);

            foreach (var masterCharacteristic in Master?.RowsDimensions)
            {
                foreach (var dependentCharacteristic in grid?.RowsDimensions)
                {
                    masterCharacteristic.CrDimensionSyncCharacteristic?.RemoveDependent(dependentCharacteristic);
                }
            }
        }
    }
}
