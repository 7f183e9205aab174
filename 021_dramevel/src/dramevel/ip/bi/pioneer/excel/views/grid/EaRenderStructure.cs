using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using BiExcelBase.views.grid;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.manager;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bicsmodules.tabledesign.api;
using dramevel.ip.bi.bicsmodules.tabledesign.api.formula;
using dramevel.ip.bi.bicsmodules.tabledesign.api.operation;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.Images;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.settingsService;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.exceptions;
using dramevel.ip.bi.pioneer.core.models.grid;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.models.grid.matrix;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIII;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIV;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.commands.tabledesign.formula;
using dramevel.ip.bi.pioneer.excel.formatting;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.xl;

namespace dramevel.ip.bi.pioneer.excel.views.grid
{
    /// <summary>
    ///   Intermediate model
    /// </summary>
    internal class EaRenderStructure
    {
        #region Fields

        /// <summary>
        /// Border edge indexes passed to GetBorder by the border helpers at the end of the class.
        /// RenderInnerHorizontal reuses the bottom edge and RenderInnerVertical reuses the right
        /// edge, so inner lines are drawn as the lower or right edge of the last header row or
        /// column.
        /// </summary>
        private const int XlBorderTop = -4160;
        private const int XlBorderBottom = -4107;
        private const int XlBorderLeft = -4131;
        private const int XlBorderRight = -4152;

        /// <summary>
        /// Worksheet range the grid occupies, taken from the grid in the constructor. It is the
        /// origin used to turn render coordinates into sheet coordinates for row heights, column
        /// widths and server comments, and the target of the single Value2 write; Release sets it
        /// to null.
        /// </summary>
        private EaRange _targetRange;
        /// <summary>
        /// Table design manager of this grid's query view, or null when the grid has no query view.
        /// CreateFromModel inspects its operation groups, and GetPlanningFormulaLocationsInGrid
        /// looks formula operations up by name through it.
        /// </summary>
        private readonly ITableDesignManager _tdManager;
        /// <summary>
        /// Matrix of the grid's own table design, handed to GetStyleClassCustom so a cell's custom
        /// style can be resolved for its corrected (matrix) row.
        /// </summary>
        private readonly ITableDesignMatrix _tdMatrix;
        /// <summary>
        /// Set only for dependent grids whose container has a master; when the master has
        /// cell-style operations, CreateFromModel turns on custom-style collection for this grid
        /// too.
        /// </summary>
        private readonly ITableDesignManager _masterTdManager;
        /// <summary>
        /// Decided once in the constructor from the query view; it gates both the planning-style
        /// finder and the planning style lookup for every cell.
        /// </summary>
        private readonly bool _isDataInputEnabled;
        /// <summary>
        /// Cache of cells created for new lines, keyed by (column, row counted from the end of the
        /// grid's own rows). Example: in a grid with 10 rows, the cell at column 3 and absolute row
        /// 12 is stored under (3, 2). It stays null until PrepareCacheOfNewLines creates it.
        /// </summary>
        private Dictionary<Tuple<int, int>, ICrGridCell> _newLinesCache;
        /// <summary>
        /// Read from the UI configuration in the constructor; it decides whether hierarchy formats
        /// include wrap spacers and whether the wrap finder is created.
        /// </summary>
        private readonly bool _wrapHierarchyNodesInColumns;

        /// <summary>
        /// Pool used by InternString so that equal value and format strings coming from many cells
        /// share one instance in the arrays; entries are only added.
        /// </summary>
        private readonly Dictionary<string, string> _strings;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Grid model being rendered; Release sets it to null, after which no other member can be
        /// used.
        /// </summary>
        public EaItemGrid ModelItemGrid { get; private set; }

        /// <summary>
        /// Number of rows in the render structure; CreateFromModel sets it before
        /// CreateFromModelProlog uses it to size the arrays.
        /// </summary>
        public int RowsCount { get; set; }

        /// <summary>
        /// Number of columns in the render structure; like RowsCount it must be set before the
        /// prolog sizes the arrays.
        /// </summary>
        public int ColumnsCount { get; protected set; }
        /// <summary>
        /// Index of the current dependent grid row.
        /// </summary>
        private int _dependentRow = -1;
        /// <summary>
        /// Index of the corresponding data row in the dependent grid.
        /// (master.NumberOfFillLines - dependentRow.NumberOfFillLines) is the dependent grid offset.
        /// </summary>
        private int _dependentRowFormulaIndex = -1;
        /// <summary>
        /// Index of the current master grid row.
        /// </summary>
        private int _masterRow = -1;

        /// <summary>
        /// Index of the corresponding data row in the master grid.
        /// (master.NumberOfFillLines - dependentRow.NumberOfFillLines) is the dependent grid offset.
        /// </summary>
        private int _masterRowFormulaIndex = -1;

        /// <summary>
        /// Runtime style table fetched in the prolog; its lookups turn a cell's semantic state into
        /// a style whose Byte is stored in a finder's source array.
        /// </summary>
        private EaStylesRuntime _stylesRuntime;
        /// <summary>
        /// Date and time format settings of the workbook application, passed to every format and
        /// value lookup of CrBicsResultSetHelper.
        /// </summary>
        private readonly ICrBicsResultSetFormatConfiguration _dateTimeFormatConfiguration;

        /// <summary>
        /// Each rectangle finder keeps a SourceValues array of style ids that FillArraysFromCell
        /// writes per cell. After FindRectangles, XllRangesDefBytes[id] holds the rectangles of
        /// cells sharing that id; id 0 means no style.
        /// </summary>
        EaRectangleFinderMainStyle _mainStyleRectangleFinder;
        EaRectangleFinderEmphStyle _emphasizedStyleRectangleFinder;
        EaRectangleFinderPlanningStyle _planningStyleRectangleFinder;
        /// <summary>
        /// Error finder: FillArraysFromCell only ever writes id 1 into it, and only for cells with
        /// an invalid value.
        /// </summary>
        EaRectangleFinderErrorStyle _errorStyleRectangleFinder;
        /// <summary>
        /// Two finders of the same class: this one exists only when the Background bit is set, the
        /// next one only when the Value bit is set, so each can hold different style ids per cell.
        /// </summary>
        EaRectangleFinderExcStyle _exceptionsStyleBackgroundRectangleFinder;
        EaRectangleFinderExcStyle _exceptionsStyleRectangleFinder;
        /// <summary>
        /// Bitwise OR of the format types of all exceptions of the query, computed in the prolog.
        /// Each bit decides which exception finders and whether the icon dictionary exist; it
        /// starts as Unspecified.
        /// </summary>
        CreExceptionFormatType _exceptionFormatType;
        /// <summary>
        /// Cells needing an alert icon, grouped by image id; it is null unless one of the icon
        /// format bits is set, which RenderSymbols checks before reading it.
        /// </summary>
        Dictionary<int, List<EaSymbolInfo>> _exceptionCellsWithIcon;
        /// <summary>
        /// Built in the epilog from the finished _formats array; RenderNumberFormat finds its
        /// rectangles.
        /// </summary>
        EaRectangleFinderFormats _formatsStyleRectangleFinder;
        /// <summary>
        /// Number format string per cell, indexed [column, row].
        /// </summary>
        Array _formats;
        /// <summary>
        /// Custom table-design style finder; a cell's id is its style's position in _customStyles
        /// plus one.
        /// </summary>
        EaRectangleFinderCustomStyle _customStyleRectangleFinder;
        /// <summary>
        /// Workbook style names in order of first use during the walk; the epilog passes the
        /// finished list to the custom finder.
        /// </summary>
        List<string> _customStyles;
        /// <summary>
        /// Created only when hierarchy nodes are wrapped in columns; cells of column hierarchy
        /// nodes get id 1.
        /// </summary>
        EaRectangleFinderWrap _hierarchyWrapRectangleFinder;

        /// <summary>
        /// Holds all formulas in a dictionary where the formula name is the key and the value holds location (FormulaLocation) and other relevant info.
        /// </summary>
        private readonly Dictionary<string, GridFormula> _tdFormulaLocations = new Dictionary<string, GridFormula>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Same shape as _formats, but it holds a format only for hierarchy cells and null
        /// elsewhere, so RenderHierarchyNumberFormat can apply hierarchy indentation alone.
        /// </summary>
        private Array _hierarchyFormats;
        /// <summary>
        /// True when this grid, or for a dependent grid its master, has table design cell-style
        /// operations; only then does FillArraysFromCell resolve custom styles.
        /// </summary>
        private bool _gridOrMasterHasTdStyles;
        /// <summary>
        /// Cell values indexed [row, column], the opposite order of the format arrays, so that it
        /// can be handed to the range's Value2 as is.
        /// </summary>
        private Array _values;

        /// <summary>
        /// The list of row heights. Each entry is a pair of an index and a height. The height is stored in number of dots. 
        /// /// Only non standard row heights are stored
        /// </summary>
        readonly List<KeyValuePair<int, int>> _rowExtents = new List<KeyValuePair<int, int>>();

        /// <summary>
        /// The list of column heights. Each entry is a pair of an index and a width. The widths is stored in number of dots. 
        /// /// Only non standard column widths are stored
        /// </summary>
        readonly List<KeyValuePair<int, int>> _colExtents = new List<KeyValuePair<int, int>>();

        #endregion Properties

        #region Methods

        /// <summary>
        /// Only gathers references and settings here; the arrays and finders are created later by
        /// CreateFromModelProlog.
        /// </summary>
        public EaRenderStructure(EaItemGrid grid)
        {
            _strings = new Dictionary<string, string>();
            ModelItemGrid = grid;
            _targetRange = grid.EaRange;
            _exceptionFormatType = CreExceptionFormatType.Unspecified;

            // Every step is null-conditional, so a grid without a data provider or query view
            // leaves queryView null and data input disabled.
            var queryView = this.ModelItemGrid?.DataProvider?.CrQueryView?.QueryView;
            if (this.ModelItemGrid?.DataProvider?.CrQueryView != null)
            {
                _tdManager = (ITableDesignManager)((IModuleManager)this.ModelItemGrid?.DataProvider?.CrQueryView.QueryView?.getModuleManager())?.getTableDesignManager();
                _tdMatrix = _tdManager?.getMatrix();
                // A dependent grid also needs the master's table design manager, because custom
                // styles may come from the master.
                if (ModelItemGrid.IsDependent)
                {
                    EaItemGrid masterItemGrid = ModelItemGrid?.GridContainer?.Master;
                    if (masterItemGrid != null)
                    {
                        // The master item grid is cast to CrModelItemDataProvider to reach its
                        // query view.
                        _masterTdManager = (ITableDesignManager)((IModuleManager)(((CrModelItemDataProvider)masterItemGrid).DataProvider?.CrQueryView.QueryView?.getModuleManager()))?.getTableDesignManager();
                    }
                }
            }

            // Data input counts as enabled only when a query view exists and reports data entry as
            // enabled.
            _isDataInputEnabled = queryView != null && queryView.isDataEntryEnabled();

            var c = new UiCommonConfiguration();
            // The configured value is read once, so later changes to the setting do not affect
            // this structure.
            _wrapHierarchyNodesInColumns = c.WrapHierarchyNodesInColumns.Value;
            this._dateTimeFormatConfiguration = ModelItemGrid.ModelWbApplication.BicsResultSetFormatConfiguration;
        }

        /// <summary>
        /// Frees what the structure holds. Comments read from the server are cleared under the same
        /// storage condition that made CreateFromModelProlog read them; then the grid and range are
        /// dropped, so nothing else may be called afterwards.
        /// </summary>
        public void Release()
        {
            if (CrSession.Instance.PreferredDocumentStorage == CommentStorage.None && ModelItemGrid?.DataProvider?.CrQueryView?.QueryView.supportsDocuments() == true)
            {
                ModelItemGrid.DataProvider.Comments.Clear();
            }
            this.ModelItemGrid = null;
            this._targetRange = null;
        }

        /// <summary>
        /// Converts an absolute row into the new-line cache key by subtracting the grid's row
        /// count, the same key CreateFillCellForNewLine and AddNewLineToGrid store under. Negative
        /// coordinates return null; a miss is logged at verbose level and returns null as well.
        /// </summary>
        public ICrGridCell GetCachedNewLineCell(int column, int row)
        {
            if (column < 0 || row < 0)
            {
                return null;
            }

            var cacheKeyTuple = new Tuple<int, int>(column, row - ModelItemGrid.Grid.getRowsCount());
            if (!_newLinesCache.TryGetValue(cacheKeyTuple, out var cachedCell))
            {
                CoLogger.Write($"NewLines: Could not retrieve cached newline cell ({column},{row})", CoLogger.Severity.Verbose);
            }

            return cachedCell;
        }

        /// <summary>
        ///     Create a new structure for the excel grid according to a model.
        ///     The generated code should be only valid for one special grid without any changes
        /// </summary>
        public void CreateFromModel()
        {
            // New-line rows are rendered only when the new-lines check service supports and is
            // active for this grid.
            bool checkNewLines = CrNewLinesCheckService.IsNewLinesCheckServiceSupportedAndActive(ModelItemGrid.Grid);
            bool renderStructure = false;
            // Operation groups of the grid's table design: CELL_STYLE enables custom style
            // collection, and LINE_EXTENT enables extent capture for the standalone walk; both
            // stay false without operations.
            if (_tdManager != null && !_tdManager.getOperations().isEmpty())
            {
                _gridOrMasterHasTdStyles = _tdManager.getOperations().getSubList(TdOperationGroupType.CELL_STYLE).size() > 0;
                renderStructure = _tdManager.getOperations().getSubList(TdOperationGroupType.LINE_EXTENT).size() > 0;
            }

            ICrGrid grid;
            int colCount, rowCount, row, col;

            // Grid is NOT part of a GridContainer or is Master
            if (!ModelItemGrid.IsPartOfGridContainer)
            {
                // Standalone grids and masters size the structure from their own visible rows and
                // all columns.
                RowsCount = ModelItemGrid.NumberOfVisibleRows;
                ColumnsCount = ModelItemGrid.Grid.getColumnsCount();
                grid = this.CreateFromModelProlog();
                colCount = ColumnsCount;
                rowCount = RowsCount;

                // Fill lines are reset before cells are read, because the formula lookups subtract
                // NumberOfFillLines when mapping a grid row to a matrix row.
                grid.NumberOfFillLines = 0;
                // Workbook styles are synced before the walk, since FillArraysFromCell asks the
                // styles manager whether a custom style exists in the workbook.
                EaSession.Instance.StylesManager.SyncWorkbookStyles();

                // The cache and the new-line headers must exist before the first row past the
                // grid's own rows is created.
                if (checkNewLines)
                {
                    this.PrepareCacheOfNewLines();
                }

                // The prolog resets a positive Offset to 0 for standalone grids, so here the bound
                // does not exceed RowsCount, the row size of the arrays.
                for (row = 0; row < rowCount + ModelItemGrid.Offset; row++)
                {
                    if (renderStructure)
                    {
                        this.ExtractRowExtents(grid, row);
                    }

                    for (col = 0; col < colCount; col++)
                    {
                        // Column extents are taken on the first row only, so each column is
                        // recorded once.
                        if ((row == 0) && renderStructure)
                        {
                            this.ExtractColumnExtents(grid, col);
                        }

                        ICrGridCell cell;
                        if (checkNewLines)
                        {
                            // Rows past the grid's own rows are new-line rows: a fill cell is
                            // created and cached, then it takes its text and error flag from the
                            // cached new-line cell of the item grid when there is one.
                            if (row < grid.getRowsCount())
                            {
                                cell = grid.getCell(col, row);
                            }
                            else
                            {
                                cell = this.CreateFillCellForNewLine(grid, col, row);
                                if (this.ModelItemGrid is EaItemGridWithNewLines newLinesModelItemGrid)
                                {
                                    INewLineCellInfo newCell = newLinesModelItemGrid.GetCachedNewLineCell(col, row);
                                    if (newCell != null)
                                    {
                                        cell.Text = newCell.Text;
                                        cell.HasInvalidValue = newCell.HasErrorStyle;
                                    }
                                }
                            }
                        }
                        else
                        {
                            cell = grid.getCell(col, row);
                        }

                        this.FillArraysFromCell(col, row, cell);
                    }
                }

                // The epilog must follow the walk, because the custom style list and the format
                // array are only complete now.
                this.CreateFromModelEpilog(grid);

                return;
            }

            // Ignore these grids
            if (ModelItemGrid.Invisible || (ModelItemGrid.HasNoData && ModelItemGrid.IsDependent))
            {
                return;
            }

            // A dependent grid may have no style operations of its own yet still needs custom
            // styles when its master has them.
            if (ModelItemGrid.IsDependent && _masterTdManager != null)
            {
                bool dependentRenderStructure = _masterTdManager.getOperations().getSubList(TdOperationGroupType.CELL_STYLE).size() > 0;
                _gridOrMasterHasTdStyles |= dependentRenderStructure;
            }

            EaItemGridContainer container = ModelItemGrid.GridContainer;
            EaItemGrid master = container.Master;

            // Columns skipped at the start of each row; for a dependent grid they are its own
            // fixed columns, and the render column becomes col minus colOffset.
            int colOffset = 0;

            // Grid IS part of a GridContainer
            ModelItemGrid.Grid.NumberOfFillLines = 0;

            // With a hidden master the row count comes from the container range height. Example:
            // container rows 5 to 24 give 20 rows; with FixedRowsMax 3 and 2 fixed rows of this
            // grid, RowsCount is 20 - 3 + 2 = 19.
            if (master.Invisible)
            {
                // count original rows of master
                int originalMasterRowsCount = container.EaRange.Q.Row - container.EaRange.P.Row + 1;

                // Reduce rowsCount of dependent Grids by FixedRowsMax of the GridContainer (which should be identical for Playful)
                this.RowsCount = originalMasterRowsCount - container.FixedRowsMax + ModelItemGrid.Grid.getFixedRowsCount();
            }
            else
            {
                // Dependent grids drop their fixed columns, which show the same row headers as the
                // master.
                if (ModelItemGrid.IsDependent)
                {
                    colOffset = ModelItemGrid.Grid.getFixedColumnsCount();
                }

                // Rows follow the master's rows plus its fill-line offset, so all grids of the
                // container line up row by row.
                RowsCount = ModelItemGrid.GridContainer.Master.Grid.getRowsCount() + ModelItemGrid.GridContainer.Master.Offset;
                ColumnsCount = ModelItemGrid.Grid.getMatrixColumnsCount();
            }

            grid = this.CreateFromModelProlog();
            colCount = ColumnsCount;
            EaSession.Instance.StylesManager.SyncWorkbookStyles();
            // Here row and column extents are collected for every row and column, without the
            // line-extent condition of the standalone walk.
            for (row = 0; row < this.RowsCount; row++)
            {
                // The container maps each render row to a cell type, the grid row and the matrix
                // row used for this grid.
                var cellInfo1 = ModelItemGrid.GridContainer.GetCellInfo(row, ModelItemGrid);
                this.ExtractRowExtents(grid, row);

                for (col = colOffset; col < colCount; col++)
                {
                    if (row == 0)
                    {
                        this.ExtractColumnExtents(grid, col);
                    }

                    ICrGridCell cell = null;
                    int gridRow = cellInfo1.GridRow;
                    int matrixRow = cellInfo1.MatrixRow;
                    bool isResultCell = cellInfo1.IsResultCell;
                    switch (cellInfo1.CellType)
                    {
                        // Header fill rows are filled with the render row as corrected row, and
                        // continue skips the shared fill call at the end of the loop.
                        case CellType.FillHeaderCell:
                            cell = grid.CreateFillCell(col, gridRow);
                            cell.SemanticStyle = CrGenericSemanticCellStyle.FILL_CELLS;
                            this.FillArraysFromCell(col - colOffset, row, cell);
                            continue;

                        case CellType.FillCell:
                            cell = grid.CreateFillCell(col, gridRow);
                            // A fill cell is styled as a total when its row is a result row or its
                            // column is a total column of this grid.
                            if (isResultCell || container.IsTotalColumn(ModelItemGrid.Grid, col))
                            {
                                cell.SemanticStyle = CrGenericSemanticCellStyle.TOTAL;
                            }

                            if (container.IsEmphasized(col, ModelItemGrid))
                            {
                                cell.IsEmphasized = true;
                            }
                            break;

                        case CellType.Cell:
                            // Matrix cells are read by matrix row, but their GridRow is set to the
                            // container's grid row, which is what HasFormulaInDataCell and
                            // GetFormulaValueFromGridCell later map back through the container.
                            cell = grid.getCell(col, matrixRow);
                            cell.GridRow = gridRow;
                            if (cell is CrGridCell2 gridCell2)
                            {
                                gridCell2.Offset = ModelItemGrid.Offset;
                            }
                            break;
                        // Unknown cell types are only logged.
                        default:
                            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                            {
                                CoTicker.StaticNextEntry(@"EaRenderStructure : Invalid Cell Type for Grouped Crosstab", CoLogger.Severity.Verbose);
                            }

                            break;
                    }

                    // The matrix row is passed as corrected row, so custom styles are resolved
                    // against the table design matrix rather than the render row.
                    this.FillArraysFromCell(col - colOffset, row, matrixRow, cell);
                }
            }

            this.CreateFromModelEpilog(grid);
        }

        /// <summary>
        /// Adds a new-line cell for row, counted from the end of the grid's rows: the cell is
        /// created at row plus the row count and cached under the relative row. Example: 10 grid
        /// rows and row 2 create the cell at row 12. It returns false, caching nothing, for a null
        /// dimension or a cell that is not a tuple element cell.
        /// </summary>
        public bool AddNewLineToGrid(ICrGrid grid, int column, int row, CrQvCharacteristic dimension)
        {
            if (dimension == null)
            {
                return false;
            }

            int rowsCnt = grid.getRowsCount();
            var newCell = CreateNewLineCell(grid, column, row + rowsCnt) as ICrTupleElementCell;
            if (newCell == null)
            {
                return false;
            }

            newCell.CrQvCharacteristic = dimension;
            this.AddNewLineCellToCache(column, row, newCell);
            return true;
        }

        /// <summary>
        /// The indexer replaces an entry already stored under the same key.
        /// </summary>
        private void AddNewLineCellToCache(int column, int row, ICrGridCell cell)
        {
            var cacheKeyTuple = new Tuple<int, int>(column, row);
            this._newLinesCache[cacheKeyTuple] = cell;
        }

        private static ICrGridCell CreateNewLineCell(ICrGrid grid, int column, int row)
        {
            return grid.CreateFillCell(column, row);
        }

        /// <summary>
        /// Returns null when the model adapter built for the header's characteristic is not a
        /// CrQvCharacteristic.
        /// </summary>
        public CrQvCharacteristic GetHeaderCellCharacteristic(int column)
        {
            var icr = ModelItemGrid.NewLineGrid.getHeader(column).getCharacteristic();
            return EaSession.Instance.BicsFactory.createModelAdapter(icr, ModelItemGrid.DataProvider) as CrQvCharacteristic;
        }

        /// <summary>
        /// Creates the fill cell at the absolute row but caches it under the row relative to the
        /// grid end; Dictionary.Add requires that this key is not cached yet. Only tuple element
        /// cells receive the header characteristic of their column.
        /// </summary>
        private ICrGridCell CreateFillCellForNewLine(ICrGrid grid, int column, int row)
        {
            var newCell = grid.CreateFillCell(column, row);
            var cacheKeyTuple = new Tuple<int, int>(column, row - grid.getRowsCount());
            _newLinesCache.Add(cacheKeyTuple, newCell);
            if (!(newCell is ICrTupleElementCell tec))
            {
                return newCell;
            }

            var icr = ModelItemGrid.NewLineGrid.getHeader(column).getCharacteristic();
            if (EaSession.Instance.BicsFactory.createModelAdapter(icr, ModelItemGrid.DataProvider) is CrQvCharacteristic oi)
            {
                tec.CrQvCharacteristic = oi;
            }

            return tec;
        }

        /// <summary>
        /// Builds the new-line grid headers from the table design matrix and creates the cache
        /// once; a cache that already exists is kept with its entries.
        /// </summary>
        private void PrepareCacheOfNewLines()
        {
            var pioneerMatrix = _tdManager?.getMatrix();
            this.ModelItemGrid.NewLineGrid.createHeaders(pioneerMatrix);
            if (this._newLinesCache == null)
            {
                this._newLinesCache = new Dictionary<Tuple<int, int>, ICrGridCell>();
            }
        }

        /// <summary>
        /// Prolog for Comments TICKET-1420
        /// </summary>
        private void CommentsBwProlog()
        {
            ModelItemGrid.DataProvider.Comments.Clear();
            CrDocumentApplicationService.ReadDocumentsFromServer(this.ModelItemGrid.DataProvider);
        }

        /// <summary>
        /// Runs after the walk: the custom finder only gets the style list once it is complete, and
        /// the format finder is built from the filled _formats array.
        /// </summary>
        protected void CreateFromModelEpilog(ICrGrid grid)
        {
            _customStyleRectangleFinder.AddStyles(_customStyles);
            _formatsStyleRectangleFinder = new EaRectangleFinderFormats(_formats, _targetRange);
            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
            {
                grid.WritePivotCellPefromanceMeasurmentAkkumuluatorTraceLine(this.RowsCount - 1);
                CoTicker.StaticNextEntry(@"Finish creation of render structure", CoLogger.Severity.Verbose);
            }
        }

        /// <summary>
        /// Must be called after RowsCount and ColumnsCount are set. It reads server comments when
        /// needed, collects the exception format types, fixes the fill-line offsets and allocates
        /// the arrays and finders that FillArraysFromCell writes into.
        /// </summary>
        protected ICrGrid CreateFromModelProlog()
        {
            if (CrSession.Instance.PreferredDocumentStorage == CommentStorage.None && ModelItemGrid.DataProvider.CrQueryView.QueryView.supportsDocuments())
            {
                CommentsBwProlog();
            }

            var grid = ModelItemGrid.Grid;

            this._stylesRuntime = ((EaModelWbApplication)ModelItemGrid.ModelApplication).GetStylesRuntime();

            {
                // An exception without custom parameters or without FormatType counts as
                // Background. Example: one Background exception and one Value exception set both
                // bits, so both exception finders are created.
                var excList = ModelItemGrid.DataProvider.CrQueryView.QueryView.getExceptions();
                var excListIterator = excList.size() - 1;
                for (int i = 0; i <= excListIterator; i++)
                {
                    var paramList = ((IQvException)excList.get(i)).getCustomParameters("dramevel.ip.bi.bics.exception");
                    CreExceptionFormatType iType;
                    if ((paramList == null) || (paramList.existsAny("FormatType") == false))
                    {
                        iType = CreExceptionFormatType.Background;
                    }
                    else
                    {
                        var param = paramList.getParameter("FormatType");
                        iType = param != null ? (CreExceptionFormatType)param.getIntValue() : CreExceptionFormatType.Background;
                    }
                    
                    _exceptionFormatType = _exceptionFormatType | iType;
                }
            }

            // The grid's offset enlarges the arrays and positions the main, emphasized, planning,
            // error and custom finders, while the wrap and exception finders are positioned by the
            // container's offset.
            int fillLinesOffsetGrid = 0; // Fill lines (Row offset) of the current grid (dynamic and static)
            int fillLinesOffsetGridContainer = 0; // Fill lines (Row offset) of the grid container (idem)

            if (ModelItemGrid.IsPartOfGridContainer)
            {
                // Set offset for GridContainer
                fillLinesOffsetGrid = ModelItemGrid.Offset;
                if (ModelItemGrid.GridContainer != null)
                {
                    fillLinesOffsetGridContainer = ModelItemGrid.GridContainer.Offset;
                }
            }
            else
            {
                // A standalone grid keeps no positive fill-line offset; this also bounds the
                // standalone row loop in CreateFromModel.
                if (ModelItemGrid.Offset > 0)
                {
                    ModelItemGrid.Offset = 0;
                }
            }

            // Example: 5 columns, 10 rows and offset 2 give format arrays of 5 by 12 and a value
            // array of 12 by 5.
            this._formats = Array.CreateInstance(typeof(string), this.ColumnsCount, this.RowsCount + fillLinesOffsetGrid);
            this._hierarchyFormats = Array.CreateInstance(typeof(string), this.ColumnsCount, this.RowsCount + fillLinesOffsetGrid);
            this._values = Array.CreateInstance(typeof(object), this.RowsCount + fillLinesOffsetGrid, this.ColumnsCount);
            this._mainStyleRectangleFinder = new EaRectangleFinderMainStyle(this, ModelItemGrid.EaRange, fillLinesOffsetGrid);
            this._emphasizedStyleRectangleFinder = new EaRectangleFinderEmphStyle(this, ModelItemGrid.EaRange, fillLinesOffsetGrid);
            this._planningStyleRectangleFinder = new EaRectangleFinderPlanningStyle(this, ModelItemGrid.EaRange, fillLinesOffsetGrid);
            this._errorStyleRectangleFinder = new EaRectangleFinderErrorStyle(this, ModelItemGrid.EaRange, fillLinesOffsetGrid);

            this._customStyleRectangleFinder = new EaRectangleFinderCustomStyle(this, ModelItemGrid.EaRange, fillLinesOffsetGrid);
            this._customStyles = new List<string>();

            // FillArraysFromCell writes to the wrap finder through a null-conditional call, so
            // leaving it null is enough when wrapping is off.
            if (_wrapHierarchyNodesInColumns)
            {
                this._hierarchyWrapRectangleFinder = new EaRectangleFinderWrap(this, ModelItemGrid.EaRange,
                    fillLinesOffsetGridContainer);
            }


            if ((_exceptionFormatType & CreExceptionFormatType.Background) > 0)
            {
                this._exceptionsStyleBackgroundRectangleFinder = new EaRectangleFinderExcStyle(this, ModelItemGrid.EaRange,
                    fillLinesOffsetGridContainer);
            }

            if ((_exceptionFormatType & CreExceptionFormatType.Value) > 0)
            {
                this._exceptionsStyleRectangleFinder = new EaRectangleFinderExcStyle(this, ModelItemGrid.EaRange,
                    fillLinesOffsetGridContainer);
            }

            // Any of the icon bits creates the icon dictionary that FillArraysFromCell fills and
            // RenderSymbols reads.
            if ((_exceptionFormatType & CreExceptionFormatType.StatusSymbol) > 0
                || (_exceptionFormatType & CreExceptionFormatType.ICON_FONT) > 0
                || (_exceptionFormatType & CreExceptionFormatType.ICON_BOLD) > 0
                || (_exceptionFormatType & CreExceptionFormatType.ICON_ITALIC) > 0)
            {
                this._exceptionCellsWithIcon = new Dictionary<int, List<EaSymbolInfo>>();
            }

            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
            {
                CoTicker.StaticNextEntry(@"Start creation of render structure", CoLogger.Severity.Verbose);
                grid.ResetPivotCellPerformanceMeasurement();
            }

            return grid;
        }

        /// <summary>
        /// A null extent means the row has the standard height, so only rows with custom heights
        /// are stored, indexed by render row.
        /// </summary>
        protected void ExtractRowExtents(ICrGrid grid, int row)
        {

            var extent = grid.getRowExtent(row);
            if (extent != null)
            {
                _rowExtents.Add(new KeyValuePair<int, int>(row, extent.Value));
            }
        }

        /// <summary>
        /// Same as for rows: only columns with a custom width are stored, indexed by render column.
        /// </summary>
        protected void ExtractColumnExtents(ICrGrid grid, int column)
        {
            var extent = grid.getColumnExtent(column);
            if (extent != null)
            {
                _colExtents.Add(new KeyValuePair<int, int>(column, extent.Value));
            }
        }

        /// <summary>
        /// Returns a copy of the formulas recorded while values were read, so it is empty before
        /// CreateFromModel and later additions do not show in the returned list.
        /// </summary>
        public IReadOnlyCollection<GridFormula> GetFormulasInGrid()
        {
            return _tdFormulaLocations.Values.ToList().AsReadOnly();
        }

        /// <summary>
        /// Names match case-insensitively; the location is the column and matrix row recorded for
        /// the formula's first cell, or null when the name was not seen.
        /// </summary>
        public (int row, int column)? GetFormulaLocationsInGrid(string formulaName)
        {
            if (_tdFormulaLocations.TryGetValue(formulaName, out GridFormula formula))
            {
                return (formula.Row, formula.Column);
            }
            return null;
        }

        /// <summary>
        /// Keeps only formulas whose description has no formula line and whose address is a single
        /// data cell. The early return avoids asking the table design manager when nothing was
        /// recorded, and TrimExcess shrinks the list presized to all recorded formulas.
        /// </summary>
        public List<(int row, int column)> GetPlanningFormulaLocationsInGrid()
        {
            var result = new List<(int row, int column)>(_tdFormulaLocations.Count);
            if (_tdFormulaLocations.Count == 0)
            {
                return result;
            }
            ITdNamedOperationCollection operations = _tdManager.getOperations();
            foreach (KeyValuePair<string, GridFormula> pair in _tdFormulaLocations)
            {
                if (operations.getOperationByName(pair.Key) is TableDesignOperationFormula operation)
                {
                    TableDesignFormulaDescription op = (TableDesignFormulaDescription)operation.getValue();
                    TdFormulaDescription formulaDescription = op.getFormulaDescription();

                    if (op.getFormulaLine() == null && formulaDescription.getFormulaAddress() is TdDataCellSingle)
                    {
                        result.Add((pair.Value.Row, pair.Value.Column));
                    }
                }
            }

            result.TrimExcess();
            return result;
        }

        /// <summary>
        /// Maps the cell to a row of the table design matrix and checks whether that point has
        /// formula properties. Example for a standalone grid: GridRow 7, Offset 2 and no fill lines
        /// give matrix row 5.
        /// </summary>
        public bool HasFormulaInDataCell(ICrDataCell cell)
        {
            if (cell == null)
            {
                return false;
            }
            var m = this.ModelItemGrid?.Grid;
            var pioneerMatrix = (m?.GetTableDesignManager()?.getMatrix() as ITableDesignMatrix);
            if (pioneerMatrix == null)
            {
                return false;
            }

            int dependentGridRow = cell.GridRow - this.ModelItemGrid.Offset - m.NumberOfFillLines;
            // For dependent grids the container maps the row; the result is kept while consecutive
            // cells share the same GridRow, which happens as FillArraysFromCell walks one row
            // column by column.
            if (ModelItemGrid.IsDependent)
            {
                if (_masterRow != cell.GridRow)
                {
                    var info = this.ModelItemGrid.GridContainer.GetCellInfo(cell.GridRow, this.ModelItemGrid);
                    _dependentRow = info.MatrixRow;
                    _masterRow = cell.GridRow;
                }

                dependentGridRow = _dependentRow;
            }

            var formula = pioneerMatrix.getPoint(cell.GridColumn, dependentGridRow)?.getFormulaProperties()
                ?.getValue();
            return formula != null;
        }

        /// <summary>
        /// Paints the structure into the sheet: old shapes are deleted, then number formats,
        /// styles, scaling alignment, custom styles and borders are applied, and values go last. On
        /// a hidden worksheet only the values are written. It returns false only when switching to
        /// the grid's workbook fails, in which case nothing further is rendered.
        /// </summary>
        public bool Render()
        {
            bool currentVisibility = ModelItemGrid.EaRange.Worksheet.Worksheet.Visible;

            //first remove anything that is still there from previous render runs
            ModelItemGrid.DeleteShapes();

            if (currentVisibility)
            {
                var rangeToSelect = this.ModelItemGrid.EaRange.GetXlRange();
                try
                {
                    // A failed selection is logged and rendering continues.
                    rangeToSelect.Select();
                }
                catch (Exception ex)
                {
                    CoLogger.Write(@"Cannot Select range", ex, CoLogger.Severity.Verbose);
                    //Nothing to do if this does not work, it does not abort the render anyway
                }
                
                // Without number formats, hierarchy formats are still applied, so hierarchy
                // indentation stays visible.
                if (this.ModelItemGrid.ApplyNumberFormats.BoolValue)
                {
                    this.RenderNumberFormat();
                }
                else
                {
                    this.RenderHierarchyNumberFormat();
                }

                if (this.ModelItemGrid.ApplyFormatting.BoolValue)
                {
                    try
                    {
                        // From Office 2013 on, styles are applied with the grid's workbook active;
                        // screen updating is switched on just for the activation and off again.
                        if (CrCofGlobals.CofApplication.OfficeVersion >= DrameVel.Cof.Interfaces.Office.OfficeVersionEnum.Office2013)
                        {
                            var instance = EaSession.Instance;
                            if (!instance.XlApplication.ActiveWorkbook.FullName.Equals(ModelItemGrid.ModelWbApplication.Workbook.FullName))
                            {
                                instance.XlApplication.ScreenUpdating = true;
                                this.ModelItemGrid.ModelWbApplication.Workbook.Activate();
                                instance.CheckThrowStoredException();
                                instance.XlApplication.ScreenUpdating = false;
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // Seems to be invalid workbook after inserting data source from backstage menu on Office 2013
                        CoLogger.Write(@"Cannot Select range - presumably invalid empty workbook after inserting data source from backstage menu on Office 2013", CoLogger.Severity.Verbose);
                        // Returning here skips styles, alignment, borders and the value write as
                        // well.
                        return false;
                    }
                    this.RenderStyles();
                }

                this.RenderScalingAlignment();
                if (this.ModelItemGrid.ApplyFormatting.BoolValue)
                {
                    this.RenderCustomStyles();
                    this.RenderBorder();
                }
            }
            // Values are written even on a hidden worksheet.
            this.RenderValues();
            return true;
        }

        /// <summary>
        /// Applies the custom table-design styles found during the walk. The workbook is activated
        /// as in Render, and style s of the list uses finder id s + 1, since id 0 means none. A
        /// style is applied only when its finder entry reports rectangles.
        /// </summary>
        public void RenderCustomStyles()
        {
            if (_customStyles.Count <= 0)
            {
                return;
            }

            if (CrCofGlobals.CofApplication.OfficeVersion >= DrameVel.Cof.Interfaces.Office.OfficeVersionEnum.Office2013)
            {
                var instance = EaSession.Instance;
                if (!instance.XlApplication.ActiveWorkbook.FullName.Equals(ModelItemGrid.ModelWbApplication.Workbook.FullName))
                {
                    instance.XlApplication.ScreenUpdating = true;
                    this.ModelItemGrid.ModelWbApplication.Workbook.Activate();
                    instance.CheckThrowStoredException();
                    instance.XlApplication.ScreenUpdating = false;
                }
            }
            _customStyleRectangleFinder.FindRectangles();
            var interns = _customStyles.ToArray();
            for (var s = 0; s < interns.Length; s++)
            {
                var srce = (EaXllRangesDefStyle)this._customStyleRectangleFinder.XllRangesDefBytes[s + 1];
                if (srce.GetByte() != 0 && srce.FirstRow.Count > 0)
                {
                    // Rectangle was found
                    this._targetRange.Worksheet.XllApplyStyles(srce, interns[s]);
                }
            }

            CheckReselectActiveCell();
        }

        /// <summary>
        ///   This method overwrite the internal sizes of the columns and rows which have custom sizes.
        /// </summary>
        public void RenderSize()
        {
            // Check if there is something to do.
            if ((this._rowExtents.Count == 0) && (this._colExtents.Count == 0))
            {
                return;
            }

            // for every row with a custom height
            foreach (var rowExtent in _rowExtents)
            {

                // So we calculate the related range.
                var p = new EaCell(this._targetRange.P.Row + rowExtent.Key, this._targetRange.P.Col,
                    this._targetRange.Worksheet);
                var q = new EaCell(this._targetRange.P.Row + rowExtent.Key, this._targetRange.P.Col,
                    this._targetRange.Worksheet);
                var range = new EaRange(p, q);
                var xlRange = range.GetXlRange();

                // We get the excel-specific object.
                // We calculate the new column width in the unit of excel.  We had to calculate the width from dots to inches to typographics points. An inch is equivalent to 72 points.  Moreover, we had to make sure that the value is greater than '0'.

                //The Faktor used to convert from excel row-height units (A: suppose height is equal to h) to DPI dependet row-height units (B: heihgt' =h*x ) is x. 
                //In Excel there are 72 points to an inch (A: ...h would be in 72th of an inch) - In Excel Dialog you enter pts (ptsPerinch * inch ; e.g. 20pt → 20/72 inch)
                //In our DPI dependent system this value is DPI*inch (currently set to 96)
                //DPI_Based_Height * inch = Normal_Height*inch
                //<=> DPI_based_Height = Normal_Height * inch / inch =  Normal_Height * (DPI/ptsPerinch)
                //So we need to multiply the DPI based height by ptsPerInch / DPI

                var rowHeight = (double)(rowExtent.Value * 72) /
                                EaSession.Instance.DPI;

                // Keys are render rows, so the height lands on the target range's first row plus
                // that index.
                xlRange.Rows.RowHeight = rowHeight;
            }

            // for every column with a custom width
            foreach (var colExtent in _colExtents)
            {
                // So we calculate the related range.
                var p = new EaCell(this._targetRange.P.Row, this._targetRange.P.Col + colExtent.Key, this._targetRange.Worksheet);
                var q = new EaCell(this._targetRange.P.Row, this._targetRange.P.Col + colExtent.Key, this._targetRange.Worksheet);
                var range = new EaRange(p, q);
                var xlRange = range.GetXlRange();

                // We get the excel-specific object.
                // We calculate the new column width in the unit of excel.  We had to calculate the width from dots to characters. A character is equivalent to 2 dots.
                var inp = colExtent.Value;
                double colWidth;
                if (inp > 12)
                {
                    colWidth = ((inp - 12) / 7.0) + 1;

                    /* 
                    excel has the following formula to calculate the number of pexel:
                    =TRUNC((7*N+5)/7*256)/256
                    So first 5 pixel are shared between the two arguments.
                    For the pixel calculation calculate the number of pixel like this:
                    pixel=round(case x<=1 then x*(7+5) else x*7+5)
                    And back
                    x=round(case pixel<12 then pixel/12 else (pixel-5)/7)
                    Because pixel=inp/2.0*DPI/96  max_val = round(case max_val<=1 then max_val*(7+5) else max_val*7+5)
                    So, to avoid this problem calculate colWidth manuel.
                    */

                }
                else
                {
                    colWidth = inp * (1.0 / 12.0);
                }
                // A failing width is logged; only widths above 255 are retried with 255, and other
                // failures leave the width unchanged.
                try
                {
                    xlRange.Columns.ColumnWidth = colWidth;
                }
                catch (Exception ex)
                {
                    CoLogger.Write(ex, CoLogger.Severity.Critical);
                    CoLogger.Write($"Column width (xlWidth) currently is {colWidth}", CoLogger.Severity.Critical);
                    if (colWidth > 255d)
                    {
                        CoLogger.Write($"Adjust column width to value 255 instead of {colWidth} ", CoLogger.Severity.Critical);
                        xlRange.Columns.ColumnWidth = 255;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the whole value array in one call; entries never set stay empty, strings starting
        /// with "=" are taken as formulas by Excel and a leading apostrophe keeps text literal.
        /// </summary>
        public void RenderValues()
        {
            _targetRange.GetXlRange().SetValue2(this._values);
        }

        /// <summary>
        /// Draws the outer frame and the lines after the header rows and columns using the left
        /// border of the Border style for every edge. Nothing is drawn when that style has no left
        /// border or does not include borders. Errors are logged rather than thrown, and the alert
        /// setting is restored in the finally block.
        /// </summary>
        public void RenderBorder()
        {
            var enableEvents = false;

            try
            {
                //The following save prevents issues with applying styles on protected sheets. TICKET-1365
                enableEvents = EaSession.Instance.XlApplication.DisplayAlerts;
                EaSession.Instance.XlApplication.DisplayAlerts = false;

                var source = _stylesRuntime.GetStyleSet().GetStyle(EaStyleSet.StyleNames.Border);
                if (source?.LeftBorder == null)
                {
                    return;
                }

                if (!source.IncludeBorder)
                {
                    return;
                }

                // Grids in a container frame the whole container range, using the master's fixed
                // columns and the container's FixedRowsMax for the inner lines.
                if ((this.ModelItemGrid.GridContainer != null) && this.ModelItemGrid.IsPartOfGridContainer)
                {
                    // Each helper moves P or Q of its range, so every call gets a fresh clone.
                    RenderTop(ModelItemGrid.GridContainer.EaRange.Clone(), source);

                    // bottom
                    RenderBottom(ModelItemGrid.GridContainer.EaRange.Clone(), source);
                    // left
                    RenderLeft(ModelItemGrid.GridContainer.EaRange.Clone(), source);
                    // right
                    RenderRight(ModelItemGrid.GridContainer.EaRange.Clone(), source);

                    // The inner vertical line is drawn only when there are header columns and at
                    // least one column to their right.
                    if ((ModelItemGrid.GridContainer.Master.Grid.getFixedColumnsCount() > 0) && this.ColumnsCount > ModelItemGrid.GridContainer.Master.Grid.getFixedColumnsCount())
                    {
                        // render inner vertical border
                        RenderInnerVertical(ModelItemGrid.GridContainer.EaRange.Clone(), source, true);
                    }

                    if (ModelItemGrid.GridContainer.FixedRowsMax > 0)
                    {
                        // render inner horizontal border
                        RenderInnerHorizontal(ModelItemGrid.GridContainer.EaRange.Clone(), source, true);
                    }

                    return;
                }

                RenderTop(this._targetRange.Clone(), source);

                // bottom
                RenderBottom(this._targetRange.Clone(), source);
                // left
                RenderLeft(this._targetRange.Clone(), source);
                // right
                RenderRight(this._targetRange.Clone(), source);

                if ((ModelItemGrid.Grid.getFixedColumnsCount() > 0) && (this.ColumnsCount > ModelItemGrid.Grid.getFixedColumnsCount()))
                {
                    // render inner vertical border
                    RenderInnerVertical(this._targetRange.Clone(), source, false);
                }

                // As for columns, the inner horizontal line needs header rows and at least one row
                // below them.
                if ((ModelItemGrid.Grid.getFixedRowsCount() > 0) && (this.RowsCount > ModelItemGrid.Grid.getFixedRowsCount()))
                {
                    // render inner horizontal border
                    RenderInnerHorizontal(this._targetRange.Clone(), source, false);
                }
            }
            catch (Exception e)
            {
                CoLogger.Write(@"Error while rendering border for " + ModelItemGrid.Key.StringValue + ".\n", e, CoLogger.Severity.Error);
            }
            finally
            {
                EaSession.Instance.XlApplication.DisplayAlerts = enableEvents;
            }
        }

        /// <summary>
        /// Depends on the format finder built in the epilog; each dictionary value is applied with
        /// one call.
        /// </summary>
        public void RenderNumberFormat()
        {
            _formatsStyleRectangleFinder.FindRectangles();
            foreach (var f in _formatsStyleRectangleFinder.XllFormatDictionary.Values)
            {
                _targetRange?.Worksheet?.XllApplyFormats(f, null);
            }
        }

        /// <summary>
        /// The Method clears the hierarchyformat in range
        /// </summary>
        /// <param name="range"></param>
        public void ClearHierarchyNumberFormat(EaRange range)
        {
            //clear cells in hierarchyFormatArray
            for (var row = 0; row <= _hierarchyFormats.GetUpperBound(1); row++)
            {
                // Dimension 0 of the format arrays is the column and dimension 1 the row.
                for (var col = 0; col <= _hierarchyFormats.GetUpperBound(0); col++)
                {
                    if (this._hierarchyFormats.GetValue(col, row) != null)
                    {
                        this._hierarchyFormats.SetValue("", col, row);
                    }
                }
            }
            var hierarchyFormatsRect = new EaRectangleFinderHierarchyFormats(this._hierarchyFormats, range);
            hierarchyFormatsRect.FindRectangles();
            foreach (var f in hierarchyFormatsRect.XllFormatDictionary.Values)
            {
                this._targetRange.Worksheet.XllApplyFormats(f, null);
            }
        }

        /// <summary>
        /// The method renders the hierarchyformat
        /// </summary>
        public void RenderHierarchyNumberFormat()
        {
            var hierarchyFormatRect = new EaRectangleFinderHierarchyFormats(_hierarchyFormats, _targetRange);
            hierarchyFormatRect.FindRectangles();
            foreach (var f in hierarchyFormatRect.XllFormatDictionary.Values)
            {
                this._targetRange.Worksheet.XllApplyFormats(f, null);
            }
        }

        /// <summary>
        /// Applies main, emphasized, planning, error and exception styles in that order, each only
        /// to the rectangles its finder found. Later calls are made last on cells covered by
        /// several style sets. Alerts are switched off for the duration and restored in finally.
        /// </summary>
        public void RenderStyles()
        {
            bool oldAlerts = false;
            bool enableEvents = false;

            try
            {
                //The following save prevents issues with applying styles on protected sheets. TICKET-1365
                enableEvents = EaSession.Instance.XlApplication.DisplayAlerts;
                EaSession.Instance.XlApplication.DisplayAlerts = false;

                _mainStyleRectangleFinder.FindRectangles();
                _emphasizedStyleRectangleFinder.FindRectangles();
                if (_isDataInputEnabled)
                {
                    _planningStyleRectangleFinder.FindRectangles();
                }
                _errorStyleRectangleFinder.FindRectangles();
                if ((_exceptionFormatType & CreExceptionFormatType.Background) > 0)
                {
                    _exceptionsStyleBackgroundRectangleFinder.FindRectangles();
                }
                if ((_exceptionFormatType & CreExceptionFormatType.Value) > 0)
                {
                    _exceptionsStyleRectangleFinder.FindRectangles();
                }

                // Ids start at 1 because id 0 marks cells without a style of that kind; the upper
                // bound is the number of styles the runtime defines.
                for (int iStyle = 1; iStyle < _stylesRuntime.NumberOfMainStyles(); iStyle++)
                {
                    var srce = (EaXllRangesDefStyle)_mainStyleRectangleFinder.XllRangesDefBytes[iStyle];
                    if ((srce.GetByte() != 0) && (srce.FirstRow.Count > 0))
                    {
                        _targetRange.Worksheet.XllApplyStyles(srce, srce.StyleName);
                    }
                }

                for (int iStyle = 1; iStyle < _stylesRuntime.NumberOfEmphasizedStyles(); iStyle++)
                {
                    var srce = (EaXllRangesDefStyle)_emphasizedStyleRectangleFinder.XllRangesDefBytes[iStyle];
                    if ((srce.GetByte() != 0) && (srce.FirstRow.Count > 0))
                    {
                        _targetRange.Worksheet.XllApplyStyles(srce, srce.StyleName);
                    }
                }

                if (_isDataInputEnabled)
                {
                    for (int iStyle = 1; iStyle < _stylesRuntime.NumberOfPlanningStyles(); iStyle++)
                    {
                        var srce = (EaXllRangesDefStyle)_planningStyleRectangleFinder.XllRangesDefBytes[iStyle];
                        if ((srce.GetByte() != 0) && (srce.FirstRow.Count > 0))
                        {
                            _targetRange.Worksheet.XllApplyStyles(srce, srce.StyleName);
                        }
                    }
                }

                // The error finder uses the single id 1 that FillArraysFromCell writes.
                var srce7 = (EaXllRangesDefStyle)_errorStyleRectangleFinder.XllRangesDefBytes[1];
                if ((srce7.GetByte() != 0) && (srce7.FirstRow.Count > 0))
                {
                    _targetRange.Worksheet.XllApplyStyles(srce7, srce7.StyleName);
                }

                // When IsActionAllowed returns false, the alert styles are applied with their font
                // part as defined.
                if ((_exceptionFormatType & CreExceptionFormatType.Background) > 0)
                {
                    //TICKET 1431 - for background conditions we only want to set style attribute "interior" and not "font"
                    bool actionIsAlowedOnProtectedSheet = ProtectionCheck.Instance.IsActionAllowed();
                    for (int exStyle = 1; exStyle < _stylesRuntime.NumberOfExceptionStyles(); exStyle++)
                    {
                        var srce = (EaXllRangesDefStyle)_exceptionsStyleBackgroundRectangleFinder.XllRangesDefBytes[exStyle];
                        if ((srce.GetByte() != 0) && (srce.FirstRow.Count > 0))
                        {
                            var ieStyle = ((EaModelWbApplication)ModelItemGrid.ModelApplication).Workbook.Styles.GetItem(srce.StyleName);

                            //Set specific attributes of the "alert style" to false if we are on a protected sheet - otherwise error will be thrown - TICKET-1365
                            if (actionIsAlowedOnProtectedSheet)
                            {
                                oldAlerts = ieStyle.IncludeFont;
                                ieStyle.IncludeFont = false;
                            }

                            _targetRange.Worksheet.XllApplyStyles(srce, srce.StyleName);

                            //restore specific attributes of the "alert style" to original state if we "were" on a protected sheet - TICKET-1365
                            if (actionIsAlowedOnProtectedSheet)
                            {
                                ieStyle.IncludeFont = oldAlerts;
                            }
                        }
                    }
                }

                // For value exceptions the style's patterns are switched off for the call and
                // restored afterwards, whether or not the sheet is protected.
                if ((_exceptionFormatType & CreExceptionFormatType.Value) > 0)
                {
                    for (int exStyle = 1; exStyle < _stylesRuntime.NumberOfExceptionStyles(); exStyle++)
                    {
                        var srce = (EaXllRangesDefStyle)_exceptionsStyleRectangleFinder.XllRangesDefBytes[exStyle];
                        if ((srce.GetByte() != 0) && (srce.FirstRow.Count > 0))
                        {
                            var ieStyle = ((EaModelWbApplication)ModelItemGrid.ModelApplication).Workbook.Styles.GetItem(srce.StyleName);
                            oldAlerts = ieStyle.IncludePatterns;
                            ieStyle.IncludePatterns = false;
                            _targetRange.Worksheet.XllApplyStyles(srce, srce.StyleName);
                            ieStyle.IncludePatterns = oldAlerts;
                        }
                    }
                }

                this.CheckReselectActiveCell();
            }
            finally
            {
                EaSession.Instance.XlApplication.DisplayAlerts = enableEvents;
            }
        }

        /// <summary>
        /// Workaround for double coloring issue TICKET-1370
        /// </summary>
        private void CheckReselectActiveCell()
        {
            var storedWorksheet = ModelItemGrid.ModelWbApplication.StoreWorksheet;
            var storedXlSelection = ModelItemGrid.ModelWbApplication.StoreXlSelection;

            if (storedWorksheet != null && storedXlSelection != null && (_targetRange.Worksheet == storedWorksheet))
            {
                _targetRange.Worksheet.XllSelect(storedXlSelection.Column, storedXlSelection.Row);
            }
        }

        /// <summary>
        /// Places an alert icon picture on each cell collected in the icon dictionary and replaces
        /// the grid's shape dictionary with the new shapes. A hidden worksheet returns before old
        /// shapes are deleted; during cleaning the shapes are deleted and none are added.
        /// </summary>
        public void RenderSymbols()
        {
            if (!this.ModelItemGrid.EaRange.Worksheet.Worksheet.Visible)
            {
                return;
            }

            ModelItemGrid.DeleteShapes();
            if (ModelItemGrid.ModelWbApplication.IsCurrentlyCleaning.BoolValue)
            {
                return;
            }

            var shapeDic = new Dictionary<string, IShape>();
            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
            {
                CoTicker.StaticNextEntry(@" Start set Render Symbols", CoLogger.Severity.Verbose);
            }

            CoTicker.StartSumTime(@"RenderIcons");
            if (this._exceptionCellsWithIcon != null)
            {
                foreach (var imageId in this._exceptionCellsWithIcon.Keys)
                {
                    // Image ids without an image are skipped, together with their cells.
                    Image bmpOutput = CoSharedImageList.GetImage(imageId, CoSharedImageList.ImageSizesEnum.Image32x32);
                    if (bmpOutput == null)
                    {
                        continue;
                    }

                    // Save image to temp file on disk because AddPicture method can only deal with this...
                    var tmpFile = Path.Combine(CoSettingsService.getUserTempFolder(), @"Pio_" + imageId + @".gif");
                    try
                    {
                        // A failed save is only logged; adding the picture is still tried for each
                        // cell, and its failure is caught per icon below.
                        bmpOutput.Save(tmpFile);
                    }
                    catch (Exception ex)
                    {
                        CoLogger.Write(@"Can't save Exception icon to " + tmpFile, CoLogger.Severity.Warning);
                        CoLogger.Write(ex, CoLogger.Severity.Warning);
                    }

                    if (this._exceptionCellsWithIcon.TryGetValue(imageId, out var list))
                    {
                        foreach (var info in list)
                        {
                            try
                            {
                                // EaSymbolInfo holds render coordinates, so the grid range origin
                                // is added to get the sheet cell.
                                var startGridCell1 = ModelItemGrid.EaRange.P.Clone();
                                var shapeCell =
                                    new EaCell(startGridCell1.Row + info.Row, startGridCell1.Col + info.Column)
                                    { PioneerSheetId = ModelItemGrid.EaRange.PioneerSheetId };
                                var rogCell1 = shapeCell.GetCell();

                                string iString = null;
                                //add top and scale position values here
                                //image is 13x13 pixels => 13 /72*96 (dpi) = 17,34 points wide / 10 high or a little bit more
                                //15.1 ~ matches alignment in pivoted grid (based on a first test in German Excel)
                                var newTop = rogCell1.Top + 1.5;

                                double newRogLeft;
                                // Right-aligned icons belong to tuple element cells. Example: a
                                // cell at Left 100 with Width 60 puts the icon at 100 + 60 - 0 -
                                // 13 = 147.
                                if (info.RightAligned)
                                {
                                    //For right aligned icons we adjust from the right border by margin-pixels plus character 4 points in width.
                                    //Margin is used to adjust to neighboring fonts alignment, so the element icon doesn't mess with display of dates in the same column (TICKET 1407).
                                    //Since the font used here is fixed,the space between text and it's border is constant,also we need to
                                    //subtract image size so no scrollbars are displayed. Image width is constant
                                    const float margin = 0f; //Not implementing the margin for now
                                    const float imageWidth = 13f; // Width in point term with font 12
                                    newRogLeft = rogCell1.Left + rogCell1.Width - margin - imageWidth;
                                }
                                else
                                {
                                    //For left aligned alerts we need a margin from the left too, also  independent of font problems so it matches with right alignment
                                    const float margin = 0f; //Not implementing the margin for now
                                    newRogLeft = rogCell1.Left + margin;
                                }
                                var shape = this.ModelItemGrid.EaRange.Worksheet.Worksheet.AddPicture(
                                    tmpFile,
                                    CrMsoTriState.msoFalse,
                                    CrMsoTriState.msoTrue,
                                    (float)newRogLeft,
                                    (float)newTop,
                                    12f,
                                    12f);
                                // The picture moves and resizes with its cell.
                                shape.Placement = EaXlPlacement.xlMoveAndSize;
                                // Example: shape id string G1 with left 147.8 and top 31.5 gives
                                // the name G1_147_31. A repeated name makes the dictionary Add
                                // throw, and the catch below logs it.
                                iString = $@"{ModelItemGrid.ShapeIdString}_{(int)newRogLeft}_{(int)newTop}";
                                shape.Name = iString;

                                shapeDic.Add(iString, shape);
                            }
                            catch (Exception ex)
                            {
                                CoLogger.Write(ex, CoLogger.Severity.Warning);
                            }
                        }
                    }
                }
            }

            CoTicker.AddToSumTime(@"RenderIcons");

            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
            {
                CoTicker.StaticNextEntry(@"Finished Render Symbols", CoLogger.Severity.Verbose);
            }

            // The dictionary holds only the shapes of this run.
            ModelItemGrid.ShapeDic = shapeDic;
        }

        /// <summary>
        /// Not called by Render. Rectangles of id 1 from the wrap finder become sheet ranges: their
        /// first and last rows and columns replace the corners of a clone of the grid range, so
        /// they are used as sheet coordinates. All of them are then wrapped and aligned to the top
        /// in one range.
        /// </summary>
        public void RenderWrapText()
        {
            //if the element hierarchies move to the hierarchy-columns we wrap these columns
            if (this._hierarchyWrapRectangleFinder == null)
            {
                return;
            }

            this._hierarchyWrapRectangleFinder.FindRectangles();
            if (this._hierarchyWrapRectangleFinder.XllRangesDefBytes[1].FirstRow.Count > 0)
            {
                var multiRange = new EaMultiRange();
                for (int k = 0;
                     k < this._hierarchyWrapRectangleFinder.XllRangesDefBytes[1].FirstRow.Count;
                     k++)
                {
                    var range = this.ModelItemGrid.EaRange.Clone();
                    range.P.Row = this._hierarchyWrapRectangleFinder.XllRangesDefBytes[1].FirstRow[k];
                    range.P.Col = this._hierarchyWrapRectangleFinder.XllRangesDefBytes[1].FirstCol[k];
                    range.Q.Row = this._hierarchyWrapRectangleFinder.XllRangesDefBytes[1].LastRow[k];
                    range.Q.Col = this._hierarchyWrapRectangleFinder.XllRangesDefBytes[1].LastCol[k];
                    multiRange.AddRange(range);
                }

                IRange wrapRange = multiRange.GetXlRange();
                wrapRange.WrapText = true;
                wrapRange.VerticalAlignment = EaXlVAlign.xlVAlignTop;
            }
        }

        /// <summary>
        /// Right-aligns contiguous runs of scaling cells. With the format axis on columns, the last
        /// header row is scanned left to right; otherwise the last header column is scanned top to
        /// bottom. Nothing happens without scaling factors or without a format axis.
        /// </summary>
        public void RenderScalingAlignment()
        {
            if (!this.ModelItemGrid.Grid.Settings.HasScalingFactors)
            {
                return;
            }

            var formatsAxis = this.ModelItemGrid.DataProvider.CrQueryView.QueryView.getFormatAxis();
            if (formatsAxis == null)
            {
                return;
            }

            var axis = this.ModelItemGrid.DataProvider.CrQueryView.GetAxis(formatsAxis.getAxisName());

            var multiRange = new EaMultiRange();
            if (axis.Enum == CrQvAxis.AxisEnum.COLUMNS)
            {
                // The header-row check keeps the scanned row index within the grid.
                if (this.ModelItemGrid.Grid.HasScalingUnitsInColHeader && (this.ModelItemGrid.Grid.getFixedRowsCount() <= this.ModelItemGrid.Grid.getRowsCount()))
                {
                    // scaling factors in col headers
                    var activeRange = false;
                    EaRange range = null;
                    // Example: 3 fixed rows scan row 2; if columns 4 to 6 hold scaling cells and
                    // column 7 does not, one range covers those three columns on that sheet row.
                    var row = this.ModelItemGrid.Grid.getFixedRowsCount() - 1;
                    var colCount = this.ModelItemGrid.Grid.getColumnsCount();
                    if (this.ModelItemGrid.IsDependent)
                    {
                        // A dependent grid scans its fixed columns as well, and the start column
                        // is then shifted back by their count.
                        colCount += this.ModelItemGrid.Grid.getFixedColumnsCount();
                    }

                    for (var col = 0; col < colCount; col++)
                    {
                        if (this.ModelItemGrid.Grid.getCell(col, row) is ICrScalingCell)
                        {
                            if (!activeRange)
                            {
                                range = this.ModelItemGrid.EaRange.Clone();
                                range.P.Row = row + this.ModelItemGrid.EaRange.P.Row;

                                if (ModelItemGrid.IsDependent)
                                {
                                    range.P.Col = col + this.ModelItemGrid.EaRange.P.Col - ModelItemGrid.Grid.getFixedColumnsCount();
                                }
                                else
                                {
                                    range.P.Col = col + this.ModelItemGrid.EaRange.P.Col;
                                }

                                range.Q.Row = row + this.ModelItemGrid.EaRange.P.Row;
                                activeRange = true;
                            }
                        }
                        else if (activeRange)
                        {
                            // The run ends at the column before the first non-scaling cell.
                            range.Q.Col = col - 1 + this.ModelItemGrid.EaRange.P.Col;
                            activeRange = false;
                            multiRange.AddRange(range);
                        }
                    }

                    if (activeRange)
                    {
                        // A run still open after the loop is closed at the grid's last column.
                        range.Q.Col = this.ModelItemGrid.Grid.getColumnsCount() - 1 + this.ModelItemGrid.EaRange.P.Col;
                        multiRange.AddRange(range);
                    }
                }
            }
            else if (this.ModelItemGrid.Grid.HasScalingUnitsInRowHeader && (this.ModelItemGrid.Grid.getFixedColumnsCount() <= this.ModelItemGrid.Grid.getColumnsCount()))
            {
                // scaling factors in row headers
                var activeRange = false;
                EaRange range = null;
                // For row headers, the last fixed column is scanned instead, and runs grow
                // downward.
                var col = this.ModelItemGrid.Grid.getFixedColumnsCount() - 1;
                for (var row = 0; row < this.ModelItemGrid.Grid.getRowsCount(); row++)
                {
                    if (this.ModelItemGrid.Grid.getCell(col, row) is ICrScalingCell)
                    {
                        if (!activeRange)
                        {
                            range = this.ModelItemGrid.EaRange.Clone();
                            range.P.Row = row + this.ModelItemGrid.EaRange.P.Row;
                            range.P.Col = col + this.ModelItemGrid.EaRange.P.Col;
                            range.Q.Col = col + this.ModelItemGrid.EaRange.P.Col;
                            activeRange = true;
                        }
                    }
                    else if (activeRange)
                    {
                        range.Q.Row = row - 1 + this.ModelItemGrid.EaRange.P.Row;
                        activeRange = false;
                        multiRange.AddRange(range);
                    }
                }

                if (activeRange)
                {
                    // A run still open after the loop is closed at the grid's last row.
                    range.Q.Row = this.ModelItemGrid.Grid.getRowsCount() - 1 + this.ModelItemGrid.EaRange.P.Row;
                    multiRange.AddRange(range);
                }
            }

            var alignRange = multiRange.GetXlRange();
            if (alignRange != null)
            {
                alignRange.HorizontalAlignment = EaXlHAlign.xlHalignRight;
            }
        }

        /// <summary>
        /// Uses server comments when documents are not stored elsewhere and the query view supports
        /// them, the same condition under which the prolog read them; otherwise local comments are
        /// matched against the current result set.
        /// </summary>
        public void RenderComments()
        {
            if (ModelItemGrid.ModelWbApplication.IsCurrentlyCleaning.BoolValue)
            {
                return;
            }
            if (EaSession.Instance.PreferredDocumentStorage == CommentStorage.None && ModelItemGrid.DataProvider.CrQueryView.QueryView.supportsDocuments())
            {
                this.RenderCommentsBw();
            }
            else
            {
                this.RenderCommentsLocal();
            }
        }

        /// <summary>
        /// Attaches each local comment to the data cells matching its stored selection. Pairs on
        /// row or column characteristics must name a member present in the result set. Pairs on
        /// free characteristics must match a single-member filter, or be unspecified without one. A
        /// comment whose characteristic is missing or on no axis is removed from the list; other
        /// mismatches just skip it.
        /// </summary>
        private void RenderCommentsLocal()
        {
            ModelItemGrid.CommentsVisible.Clear();
            if (ModelItemGrid.DataProvider.CrQueryView == null || ModelItemGrid.DataProvider.Comments == null || ModelItemGrid.DataProvider.Comments.Count <= 0)
            {
                return;
            }
            CrResultSetCache resultSetCache = ModelItemGrid.DataProvider.CrQueryView.GetCreateResultSetCache();
            var queryView = ModelItemGrid.DataProvider.CrQueryView.QueryView;
            var rowAxis = queryView.getAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS);
            var colAxis = queryView.getAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS);
            var freeAxis = queryView.getAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.FREE);
            // List of Comments not fitting selection in the new data package. They will be removed from the Comments collection because processing them will never be possible.
            List<CrComment> toRemove = new List<CrComment>();
            // Reused for every comment: maps characteristic name to matched member, or null for an
            // unspecified free characteristic.
            Dictionary<string, ICharacteristicMember> selection = new Dictionary<string, ICharacteristicMember>();

            foreach (CrCommentLocal lc in ModelItemGrid.DataProvider.Comments)
            {
                CrCommentLocal comment = lc;
                bool found = true;
                selection.Clear();
                foreach (var pair in comment.Selection)
                {
                    var characteristic = queryView.getCharacteristic(pair.Key);
                    bool isValidPair = false;
                    if (characteristic == null)
                    {
                        // Because the query grew some characteristic isn't selected anymore. These comments cannot be found and are removed from list.
                        toRemove.Add(comment);
                        found = false;
                        break;
                    }
                    if (rowAxis != null && rowAxis.getCharacteristics().contains(characteristic))
                    {
                        isValidPair = true;
                    }
                    else if (colAxis != null && colAxis.getCharacteristics().contains(characteristic))
                    {
                        isValidPair = true;
                    }

                    if (isValidPair)
                    {
                        // The unspecified marker is looked up as the TOTAL member.
                        var member = resultSetCache.GetDimensionMemberByInternalKey(characteristic,
                            string.Equals(pair.Value, CrConst.StringSpecified) ? @"TOTAL" : pair.Value);
                        if (member != null)
                        {
                            selection.Add(pair.Key, member);
                        }
                        else
                        {
                            isValidPair = false;
                        }
                    }
                    else if (freeAxis != null && freeAxis.getCharacteristics().contains(characteristic))
                    {
                        // The comment belongs to a free characteristic
                        var selComponent = characteristic.getEffectiveSelection();
                        if (selComponent != null && selComponent.isSingleMemberSelection())
                        {
                            // Characteristic selection is single fix value
                            var selMember = selComponent.getSingleMember();
                            if (string.Equals(pair.Value, CrConst.StringSpecified))
                            {
                                // The comment says not specified, but characteristic is set to specific value
                                isValidPair = false;
                            }
                            else
                            {
                                // The comment has a specific characteristic member
                                var member = resultSetCache.GetDimensionMemberByInternalKey(characteristic, pair.Value);
                                if (member == selMember)
                                {
                                    isValidPair = true;
                                    // Both are identical -> add pair to selection
                                    selection.Add(pair.Key, member);
                                }
                                else
                                {
                                    // Both do not match...
                                    isValidPair = false;
                                }
                            }
                        }
                        else if (string.Equals(pair.Value, CrConst.StringSpecified))
                        {
                            // The comment has no specific characteristic key and charactristic is not set so selection is OK
                            isValidPair = true;
                            selection.Add(pair.Key, null);
                        }
                        else
                        {
                            // The comment has a specific characteristic member
                            isValidPair = false;
                        }
                    }
                    else
                    {
                        toRemove.Add(comment);
                        found = false;
                        break;
                    }

                    if (!isValidPair)
                    {
                        found = false;
                        break;
                    }
                }
                if (found)
                {
                    // Null and result members are dropped so they do not restrict the search; only
                    // specific members narrow the matching data cells.
                    var toRemoveKeys = new List<string>();
                    foreach (var pair in selection)
                    {
                        if (pair.Value == null)
                        {
                            toRemoveKeys.Add(pair.Key);
                        }
                        else if (pair.Value.getType().isResult())
                        {
                            toRemoveKeys.Add(pair.Key);
                        }
                    }
                    foreach (var s in toRemoveKeys)
                    {
                        selection.Remove(s);
                    }
                    if (resultSetCache.GetOccurencesOfDataCell(selection, out var rows, out var columns) > 0)
                    {
                        var blocElem = new EaCommentLocalAndBoeGridSynchronizer.CommentOccurrence()
                        {
                            ColIndexes = columns,
                            RowIndexes = rows,
                            Comment = comment
                        };
                        // Example: a grid starting at sheet row 5 with 2 header rows places result
                        // row 0 on sheet row 7.
                        var startRow = ModelItemGrid.EaRange.P.Row + ModelItemGrid.Grid.getFixedRowsCount();
                        var startCol = ModelItemGrid.EaRange.P.Col;
                        // A dependent grid takes its row indexes from the master's result set,
                        // since the master determines the rows.
                        if (ModelItemGrid.IsDependent)
                        {
                            // For dependent grids, the code search the rows of the master grid
                            ModelItemGrid.GridContainer.Master.DataProvider.CrQueryView.GetCreateResultSetCache().GetOccurencesOfDataCell(selection, out var rows2, out var cols2);
                            blocElem.RowIndexes = rows2;
                            rows = rows2;
                        }
                        else
                        {
                            // For static grids, the code must avoid to search in the fixed cols.
                            startCol += ModelItemGrid.Grid.getFixedColumnsCount();
                        }

                        // Every pair of matching column and row becomes a cell; cells outside the
                        // grid range are skipped.
                        foreach (var colIndex in columns.AllIndexes)
                        {
                            var col = startCol + colIndex;
                            foreach (var rowIndex in rows.AllIndexes)
                            {
                                var row = startRow + rowIndex;
                                var dataCell = new EaCell(row, col)
                                {
                                    PioneerSheetId = ModelItemGrid.EaRange.PioneerSheetId
                                };
                                var r = new EaRange(dataCell, dataCell.Clone());
                                if (!ModelItemGrid.EaRange.Contains(r))
                                {
                                    continue;
                                }

                                r.GetXlRange().AddComment(comment);
                                // Position relative to the grid origin, X as column and Y as row.
                                // Example: a grid at row 5, column 2 and a cell at row 9, column 4
                                // give (2, 4). The first comment kept for a position wins.
                                var p = new Point(col - ModelItemGrid.EaRange.P.Col, row - ModelItemGrid.EaRange.P.Row);
                                if (!ModelItemGrid.CommentsVisible.ContainsKey(p))
                                {
                                    ModelItemGrid.CommentsVisible.Add(p, blocElem);
                                }
                                else
                                {
                                    CoLogger.Write(@"Ignoring duplicate comment for cell row=" + p.X + @", col=" + p.Y, CoLogger.Severity.Verbose);
                                }
                            }
                        }
                    }
                }
            }
            // Removal waits until the loop ends because the same collection is being enumerated.
            foreach (CrComment rem in toRemove)
            {
                ModelItemGrid.DataProvider.Comments.Remove(rem);
            }
        }

        /// <summary>
        /// Renders comments coming from WB
        /// </summary>
        private void RenderCommentsBw()
        {
            if (ModelItemGrid.DataProvider.CrQueryView == null || ModelItemGrid.DataProvider.Cleaned.BoolValue || !(ModelItemGrid.DataProvider.Comments?.Count > 0))
            {
                return;
            }

            foreach (var ic in ModelItemGrid.DataProvider.Comments)
            {
                if (ic is CrCommentBw bw)
                {
                    var dataCell = new EaCell(bw.Row, bw.Column)
                    {
                        PioneerSheetId = ModelItemGrid.EaRange.PioneerSheetId
                    };
                    var r = new EaRange(dataCell, dataCell.Clone());

                    if (ModelItemGrid.EaRange.Contains(r))
                    {
                        r.GetXlRange().AddComment(bw);
                    }
                }
            }
        }

        /// <summary>
        /// Standalone grids have no matrix mapping, so the render row also serves as the corrected
        /// row.
        /// </summary>
        protected void FillArraysFromCell(int column, int row, ICrGridCell cell)
        {
            FillArraysFromCell(column, row, row, cell);
        }

        /// <summary>
        /// Fill the arrays from the unit hierarchy of the dependent grid/data cell
        /// </summary>
        /// <param name="row">The current row in render structure</param>
        /// <param name="column">The current column in render structure</param>
        /// <param name="correctedRow">The true data cell row in case of a grid container (</param>
        /// <param name="cell"></param>
        protected void FillArraysFromCell(int column, int row, int correctedRow, ICrGridCell cell)
        {
            var f = new EaFormulaHelper(ModelItemGrid.ModelWbApplication.ExcelLimits, ModelItemGrid.DataProvider);

            var srce = GetMainStyleFromGridCell(cell);
            // The main style is written for every cell; the other finders get values only when
            // they were created.
            _mainStyleRectangleFinder.SourceValues.SetValue(srce.Byte, column, row);

            if ((_exceptionFormatType & CreExceptionFormatType.Background) > 0)
            {
                srce = GetExcStyleFromCell(cell, CreExceptionFormatType.Background);
                _exceptionsStyleBackgroundRectangleFinder.SourceValues.SetValue(srce.Byte, column, row);
            }

            if ((_exceptionFormatType & CreExceptionFormatType.Value) > 0)
            {
                srce = GetExcStyleFromCell(cell, CreExceptionFormatType.Value);
                _exceptionsStyleRectangleFinder.SourceValues.SetValue(srce.Byte, column, row);
            }

            if ((_exceptionFormatType & CreExceptionFormatType.StatusSymbol) > 0
                 || (_exceptionFormatType & CreExceptionFormatType.ICON_FONT) > 0
                 || (_exceptionFormatType & CreExceptionFormatType.ICON_BOLD) > 0
                 || (_exceptionFormatType & CreExceptionFormatType.ICON_ITALIC) > 0)
            {
                if (cell is ICrAlertCell cellWithThreshold)
                {
                    IQvThreshold thresholdIcon = cellWithThreshold.AlertThresholdIcon;
                    if (thresholdIcon != null)
                    {
                        int image = CrExceptionLevelSymbol.GetImageID(thresholdIcon.getAlertLevel(), CrException.GetCustomParameterFormatType(thresholdIcon.getException()));
                        if (!this._exceptionCellsWithIcon.TryGetValue(image, out List<EaSymbolInfo> list))
                        {
                            list = new List<EaSymbolInfo>();
                            this._exceptionCellsWithIcon.Add(image, list);
                        }

                        var info = new EaSymbolInfo(column, row);
                        if (cellWithThreshold is ICrTupleElementCell)
                        {
                            info.RightAligned = true;
                        }

                        list.Add(info);
                    }
                }
            }

            srce = GetEmphasizedStyleFromCell(cell);
            _emphasizedStyleRectangleFinder.SourceValues.SetValue(srce.Byte, column, row);

            if (_isDataInputEnabled)
            {
                srce = GetPlanningStyleFromCell(cell);
                _planningStyleRectangleFinder.SourceValues.SetValue(srce.Byte, column, row);
            }

            // Cells without an invalid value are not written, so they keep the array's default.
            if (cell.HasInvalidValue)
            {
                _errorStyleRectangleFinder.SourceValues.SetValue((byte)1, column, row);
            }

            var value = GetValueFromGridCell(cell, f);

            // GetValueFromGridCell starts from an empty string, so a null here comes only from a
            // null text or formula string and leaves the entry empty.
            if (value != null)
            {
                _values.SetValue(value, row, column);
            }

            var isUnitVisible = false;
            if (cell is CrDataCell2 cell22)
            {
                isUnitVisible = cell22.IsUnitVisible;
            }

            // The unit visibility of the data cell is what is passed as the scaling flag of the
            // format lookup.
            var numberFormat = InternString(GetFormatFromGridCell(cell, isUnitVisible, out var isHierarchyFormat, out var isColumnHierarchyNode));

            //Check length of hierarchy number format, and in case it would exceed Excel limit, switch to text / string formatting proactively
            if (isHierarchyFormat)
            {
                if (value is string stringValue)
                {
                    int valLength = stringValue.Length - 1; //Sometimes strings are prefixed with apostrophe. This should make room here to avoid cutting of line with '
                    int formatLength = numberFormat.Length - 3; //Minus 3 for the positions in the format that are for wrap-spacers

                    // Example: a 201-character value counts 200 and a 60-character format counts
                    // 57; 257 exceeds 255. The format loses its quotes and @, leaving its padding,
                    // and that padding is put in front of the value with one apostrophe so it
                    // stays text; the format becomes @.
                    if (valLength + formatLength > 255)
                    {
                        CoLogger.Write($@"Hierarchy number format '{numberFormat}' cannot be set on '{ModelItemGrid.Key.StringValue}', col: {column}, row: {row} as string length exceeds 255 characters.", CoLogger.Severity.Critical);

                        //Remove spaces from number format and replace with string
                        var s = numberFormat.Replace("\"", string.Empty).Replace("@", string.Empty);

                        //Add padding to string value
                        stringValue = '\'' + s + (stringValue.StartsWith("'") ? stringValue.Substring(1) : stringValue); //The space plus Tick to consider ' protection in front of potential numbers as string 

                        _values.SetValue(stringValue, row, column);
                        numberFormat = @"@";
                    }
                }
            }

            _formats.SetValue(numberFormat, column, row);

            // Column hierarchy nodes get id 1 in the wrap finder when that finder exists.
            if (isColumnHierarchyNode)
            {
                _hierarchyWrapRectangleFinder?.SourceValues.SetValue((byte)1, column, row);
            }

            // Set number format for hierarchy
            if (isHierarchyFormat)
            {
                // The possibly rewritten format is stored, so a cell switched to @ above also
                // carries @ as its hierarchy format.
                _hierarchyFormats.SetValue(numberFormat, column, row);

                // Continuation lines get the same padding as the hierarchy level. Example: padding
                // of three spaces turns "A\nB" into "A\n   B".
                if ((value is string data) && data.Contains("\n"))
                {
                    var paddingString = GetPaddingFromGridCell(cell);

                    //Replace line breaks with the padding, so hierarchy hint are indenteded to hierarchy level
                    data = data.Replace("\n", "\n" + paddingString);

                    _values.SetValue(data, row, column);
                }
            }
            else
            {
                // ClearHierarchyNumberFormat and the hierarchy finder work only on non-null
                // entries, so non-hierarchy cells stay out of hierarchy formatting.
                _hierarchyFormats.SetValue(null, column, row);
            }

            if (_gridOrMasterHasTdStyles)
            {
                ITdCellStyle masterStyle = null;
                // Fill cells of a dependent grid outside new lines take the style of the master's
                // line at this row.
                if (ModelItemGrid.IsDependent && (cell.IsFillCell && !cell.IsInNewLine))
                {
                    masterStyle = (ModelItemGrid?.GridContainer?.Master as EaItemGridWithNewLines)?.Grid?.GetStyleOfNonHeaderCellForSpecificLine(row);
                }

                string tdStyle = EaSession.Instance.ActiveWbApplication.GetStylesRuntime().GetLocalizedStyleName(cell.GetStyleClassCustom(correctedRow, _tdMatrix, masterStyle));
                // A style is used only when its localized name exists in the workbook. Example:
                // the first style found gets id 1, a second distinct one id 2, and repeats reuse
                // their id.
                if (tdStyle != null && EaSession.Instance.StylesManager.GetWorkbookStyle(tdStyle) != null)
                {
                    if (!_customStyles.Contains(tdStyle))
                    {
                        _customStyles.Add(tdStyle);
                    }

                    var pos = (byte)(_customStyles.IndexOf(tdStyle) + 1);
                    _customStyleRectangleFinder.SourceValues.SetValue(pos, column, row);
                }
            }

            if (cell is ICrDataCell dataCell)
            {
                FillCommentBwFromCell(column, row, dataCell);
            }
        }

        /// <summary>
        /// Creates or updates the server comment for a data cell that has a document. A comment
        /// with the same id is reused, otherwise a new one is added to the provider's list. Row and
        /// column become sheet coordinates: a range starting at row 3, column 2 turns render column
        /// 4, row 6 into row 9, column 6.
        /// </summary>
        private void FillCommentBwFromCell(int column, int row, ICrDataCell dataCell)
        {
            string documentText;
            int documentLinkId;
            CrDocumentApplicationService.MimeType mimeType;
            if (!CrDocumentApplicationService.GetDocument(dataCell.RsDataCell, out documentText, out documentLinkId, out mimeType))
            {
                return;
            }

            String commentId = CrDocumentApplicationService.GetCommentId(dataCell.RsDataCell, documentLinkId);
            bool commentIdKnown = true;
            var comment = ModelItemGrid.DataProvider.Comments.OfType<ICrCommentBw>().FirstOrDefault(x => x.Id == commentId);
            if (comment == null)
            {
                comment = new CrCommentBw(
                    ModelItemGrid.DataProvider,
                    documentLinkId,
                    commentId);
                commentIdKnown = false;
            }

            comment.Row = row + _targetRange.P.Row;
            comment.Column = column + _targetRange.P.Col;
            comment.Text = documentText;
            comment.Processed = true;
            comment.MimeType = mimeType;
            if (!commentIdKnown)
            {
                ModelItemGrid.DataProvider.Comments.Add(comment);
            }

            // Only documents of a known type are logged with their cell address, and only at
            // verbose level.
            if (mimeType != CrDocumentApplicationService.MimeType.UNKNOWN)
            {
                if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                {
                    var addr = new EaRange(comment.Row, comment.Column, comment.Row, comment.Column, this.ModelItemGrid.EaRange.Worksheet);

                    CoLogger.Write($@"Comment of type {mimeType} in cell {addr.GetAddressInWorkbook()}", CoLogger.Severity.Verbose);
                }
            }
        }

        /// <summary>
        ///   Calculates padding string for left of the cell for hierarchy nodes 
        /// </summary>
        /// <returns></returns>
        private string GetPaddingFromGridCell(ICrGridCell cell)
        {
            var padding = string.Empty;
            var tec = (ICrTupleElementCell)cell;
            if (!tec.IsHierarchyCell)
            {
                return padding;
            }

            //TICKET-777: Wrong padding for flat and filtered(!) element and all level without children
            if (!tec.DrillState.isTypeOf(CrGenericDrillState.LEAF) && !tec.DrillState.isTypeOf(CrGenericDrillState.EXPANDED) &&
                !tec.DrillState.isTypeOf(CrGenericDrillState.COLLAPSED))
            {
                return padding;
            }

            int level = tec.HierarchyLevel;
            var renderHierarchyNodes = this.ModelItemGrid.Grid.Settings.RenderHierarchyNodes;
            if ((!cell.IsPivoted) || !(tec.DrillState.isTypeOf(CrGenericDrillState.LEAF)))
            {
                padding = cell.IsPivoted
                    ? CrSession.Instance.FormatHelper.GetColPadding(level, tec.DrillState, renderHierarchyNodes)
                    : CrSession.Instance.FormatHelper.GetPadding(level, tec.DrillState, renderHierarchyNodes);
            }

            return padding;
        }

        /// <summary>
        /// Non-data cells get a format only when they anchor both their row and column span.
        /// Hierarchy cells prefer their own cell format, then skip formula cells, then build a
        /// hierarchy format from level and drill state. Other headers use text for new lines or
        /// their cell format. Data cells use the result set format, a virtual cell's own format, or
        /// text.
        /// </summary>
        public string GetFormatFromGridCell(ICrGridCell cell, bool withScaling, out bool isHierarchyFormat, out bool isColumnHierarchyCell)
        {
            isHierarchyFormat = false;
            isColumnHierarchyCell = false;
            string format = string.Empty;
            if (!(cell is ICrDataCell))
            {
                if (cell is ICrTupleElementCell tec && tec.IsColumnSpanAnchor && tec.IsRowSpanAnchor)
                {
                    if (tec.IsHierarchyCell)
                    {
                        // isHierarchyFormat stays true on every path below, even when an empty
                        // format is returned.
                        isHierarchyFormat = true;

                        format = CrBicsResultSetHelper.GetCellFormat((ICrGridCell)tec, _dateTimeFormatConfiguration);

                        if (!string.IsNullOrEmpty(format))
                        {
                            return format;
                        }

                        // Format of drilldown members depend on the render settings
                        if (tec.IsVirtual && tec.GetAppliedOperations()?.size() > 0)
                        {
                            var iterator = tec.GetAppliedOperations().iterator();
                            while (iterator.hasNext())
                            {
                                var operation = iterator.next();
                                if (!(operation is ITableDesignOperation tdo))
                                {
                                    continue;
                                }

                                // For formula do not prevent from this function
                                if ((TdOperationGroupType.FORMULA.Equals(tdo.getSubType()?.getGroup())))
                                {
                                    return format ?? string.Empty;
                                }
                            }
                        }

                        // Get padding string and format
                        if (!tec.DrillState.isTypeOf(CrGenericDrillState.LEAF) &&
                            !tec.DrillState.isTypeOf(CrGenericDrillState.EXPANDED) &&
                            !tec.DrillState.isTypeOf(CrGenericDrillState.COLLAPSED))
                        {
                            return format;
                        }

                        int level = tec.HierarchyLevel;
                        //wrap spacers are included in Hierarchy format in excel - not required elsewhere - Wrap currently only works in grids of Calc views

                        if (_wrapHierarchyNodesInColumns)
                        {
                            if (tec.IsPivoted)
                            {
                                format = CrSession.Instance.FormatHelper.getColHierFormat(level, tec.DrillState, ModelItemGrid.Grid.Settings.RenderHierarchyNodes);
                                isColumnHierarchyCell = true;
                            }
                            else
                            {
                                format = CrSession.Instance.FormatHelper.getHierFormat(level, tec.DrillState, ModelItemGrid.Grid.Settings.RenderHierarchyNodes);
                            }
                        }
                        else
                        {
                            //TICKET 1249
                            if (tec.IsPivoted)
                            {
                                // With wrapping off, pivoted cells are formatted as level 0 and
                                // pivoted leaves get no hierarchy format at all.
                                level = 0;
                            }

                            if (tec.IsPivoted && tec.DrillState.isTypeOf(CrGenericDrillState.LEAF))
                            {
                                return format;
                            }

                            // Get padding string and format
                            if (tec.IsPivoted)
                            {
                                format = CrSession.Instance.FormatHelper.getColHierFormat(level, tec.DrillState, ModelItemGrid.Grid.Settings.RenderHierarchyNodes);
                                isColumnHierarchyCell = true;
                            }
                            else
                            {
                                format = CrSession.Instance.FormatHelper.getHierFormat(level, tec.DrillState, ModelItemGrid.Grid.Settings.RenderHierarchyNodes);
                            }
                        }
                    }
                    else
                    {
                        format = ((ICrHeaderCell)tec).IsNewLineCell ? "@" : CrBicsResultSetHelper.GetCellFormat(tec, _dateTimeFormatConfiguration);
                    }
                }
            }
            else
            {
                ICrDataCell dc = (ICrDataCell)cell;
                string scalingPartGenerated = null;
                // Two spaces are passed as the generated scaling part for cells showing an alert
                // icon, which passes them on to the format of cells that carry an icon.
                if (dc.AlertThresholdIcon != null)
                {
                    scalingPartGenerated = "  ";
                }

                if (dc.RsDataCell != null)
                {
                    format = CrBicsResultSetHelper.GetCellFormat(dc.RsDataCell, withScaling, scalingPartGenerated, _dateTimeFormatConfiguration, true);
                }
                else if (dc.IsVirtual)
                {
                    format = dc.CellFormat;
                }
                else
                {
                    format = @"@";
                }
            }

            return format;
        }

        /// <summary>
        /// Get the data value from the grid cell (depending on type of cell)
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="formulaHelper"></param>
        /// <returns></returns>
        private object GetValueFromGridCell(ICrGridCell cell, EaFormulaHelper formulaHelper)
        {
            object value = string.Empty;

            string formulaString = null;
            if (cell is ICrDataCell dc)
            {
                if (dc.IsVirtual
                     || ((dc.RsDataCell != null) && dc.RsDataCell.isDataEntryEnabled() && !dc.IsLocked && HasFormulaInDataCell(dc)))
                {
                    value = InternString(GetFormulaValueFromGridCell(dc));
                }
                else
                {
                    if (ModelItemGrid.ShowValuesAsFormulas.BoolValue)
                    {
                        value = InternString(formulaHelper.GetCellValueFormulaAsString(dc.RsDataCell, false));
                    }
                    else
                    {
                        var isUnitVisible = false;
                        if (dc is CrDataCell2 cell2)
                        {
                            isUnitVisible = cell2.IsUnitVisible;
                        }

                        value = dc.RsDataCell != null
                            ? InternString(CrBicsResultSetHelper.GetCellValue(dc.RsDataCell, isUnitVisible, _dateTimeFormatConfiguration))
                            : InternString(dc.Text);
                    }
                }
            }
            else
            {
                if (ModelItemGrid.ShowValuesAsFormulas.BoolValue)
                {
                    value = InternString(formulaHelper.GetCellFormulaAsString(cell, false));
                }
                else
                {
                    if (!cell.IsColumnSpanAnchor || !cell.IsRowSpanAnchor)
                    {
                        return value;
                    }

                    if (cell.IsVirtual)
                    {
                        if (!cell.IsInNewLine)
                        {
                            formulaString = GetFormulaValueFromGridCell(cell);
                            if (string.IsNullOrEmpty(formulaString))
                            {
                                // Without a formula the text gets a leading apostrophe, so Excel
                                // keeps it as text even when it looks like a number or formula.
                                formulaString = "'" + cell.Text;
                            }
                        }
                    }
                    else
                    {
                        value = InternString(CrBicsResultSetHelper.GetCellValue(cell, _dateTimeFormatConfiguration));
                    }

                    if (formulaString != null)
                    {
                        // Line breaks are reduced to a single newline before the value reaches the
                        // sheet.
                        value = InternString(formulaString.Replace("\r\n", "\n"));
                    }
                }
            }

            return value;
        }


        /// <summary>
        /// Only strings are pooled; other values pass through unchanged.
        /// </summary>
        private object InternString(object obj)
        {
            if (obj is string str)
            {
                return this.InternString(str);
            }

            return obj;
        }

        /// <summary>
        /// Returns the first instance seen for an equal string, so repeated values and formats
        /// share one reference in the arrays.
        /// </summary>
        private string InternString(string s)
        {
            if (s == null)
            {
                return null;
            }

            if (this._strings.TryGetValue(s, out var s2))
            {
                return s2;
            }
            s2 = s;
            this._strings.Add(s2, s2);
            return s2;
        }
        /// <summary>
        ///   Gets the Formula for Alert
        /// </summary>
        /// <returns>String</returns>
        private string GetFormulaValueFromGridCell(ICrGridCell cell)
        {
            if (cell == null)
            {
                return string.Empty;
            }

            var m = this.ModelItemGrid?.Grid;
            var pioneerMatrix = (m?.GetTableDesignManager()?.getMatrix() as ITableDesignMatrix);
            if (pioneerMatrix == null)
            {
                return string.Empty;
            }

            int dependentGridRow = cell.GridRow - this.ModelItemGrid.Offset - m.NumberOfFillLines;
            if (ModelItemGrid.IsDependent)
            {
                if (_masterRowFormulaIndex != cell.GridRow)
                {
                    var info = this.ModelItemGrid.GridContainer.GetCellInfo(cell.GridRow, this.ModelItemGrid);
                    _dependentRowFormulaIndex = info.MatrixRow;
                    _masterRowFormulaIndex = cell.GridRow;
                }

                dependentGridRow = _dependentRowFormulaIndex;
            }

            var point = pioneerMatrix.getPoint(cell.GridColumn, dependentGridRow);
            var formula = point?.getFormulaProperties()?.getValue();
            if (formula == null)
            {
                return string.Empty;
            }

            var variableResults = formula.getVariableResults();
            string cellString;
            if (!EaTdFormulaHelper.IsResolvable(formula.getVariableList(), variableResults))
            {
                cellString = @"'NA";
            }
            else
            {
                //=[Producta]*[Productb]
                cellString = @"=" +
                             EaTdFormulaHelper.GetResolvedFormulaString(ModelItemGrid, formula, variableResults);
            }

            // The location is recorded with the matrix row, not the render row.
            this.AddFormulaLocationsInGrid(point.getAppliedOperations(), cell.GridColumn, dependentGridRow, cellString);

            return cellString;
        }

        /// <summary>
        /// Only formula operations are recorded; other applied operations are ignored.
        /// </summary>
        private void AddFormulaLocationsInGrid(java.util.List appliedOperations, int column, int row, string formula)
        {
            if (appliedOperations == null)
            {
                return;
            }

            for (var i = 0; i < appliedOperations.size(); i++)
            {
                if (appliedOperations.get(i) is ITableDesignOperationFormula f)
                {
                    this.AddFormulaLocationInGrid(f.getName(), column, row, formula);
                }
            }
        }


        /// <summary>
        /// The first location recorded for a name is kept; names compare case-insensitively.
        /// </summary>
        private void AddFormulaLocationInGrid(string formulaName, int column, int row, string formula)
        {
            if (!_tdFormulaLocations.ContainsKey(formulaName))
            {
                _tdFormulaLocations.Add(formulaName, new GridFormula(formulaName, row, column, ModelItemGrid, formula));
            }
        }


        /// <summary>
        ///   Gets the Main Style from the Grid Cell
        /// </summary>
        /// <returns>EaStyleRuntime</returns>
        private EaStyleRuntime GetMainStyleFromGridCell(ICrGridCell cell)
        {
            var isPivoted = cell.IsPivoted;
            // Check data cell
            if (cell.SemanticStyle.Equals(CrGenericSemanticCellStyle.STANDARD) ||
                cell.SemanticStyle.Equals(CrGenericSemanticCellStyle.READ_ONLY))
            {
                return this._stylesRuntime.GetDataStyle();
            }

            // Total
            if (cell.SemanticStyle.Equals(CrGenericSemanticCellStyle.TOTAL))
            {
                if (cell is ICrDataCell)
                {
                    return this._stylesRuntime.GetDataTotalStyle();
                }
                return this._stylesRuntime.GetMemberTotalStyle(isPivoted);
            }

            // Dim member
            if (cell.SemanticStyle.Equals(CrGenericSemanticCellStyle.TITLE))
            {
                return this._stylesRuntime.GetDimStyle();
            }

            // Fill cell
            if (cell.SemanticStyle.Equals(CrGenericSemanticCellStyle.FILL_CELLS))
            {
                return this._stylesRuntime.GetFillCellStyle();
            }

            // Header
            if (cell.SemanticStyle.Equals(CrGenericSemanticCellStyle.HEADER))
            {
                return this._stylesRuntime.GetMemberStyle(isPivoted);
            }

            // Hierarchy
            if (cell.SemanticStyle.Equals(CrGenericSemanticCellStyle.HIERARCHY_LEVEL1) ||
                cell.SemanticStyle.Equals(CrGenericSemanticCellStyle.HIERARCHY_LEVEL2) ||
                cell.SemanticStyle.Equals(CrGenericSemanticCellStyle.HIERARCHY_LEVEL3) ||
                cell.SemanticStyle.Equals(CrGenericSemanticCellStyle.HIERARCHY_LEVEL4))
            {
                return this._stylesRuntime.GetHierStyle(isPivoted, ((ICrTupleElementCell)cell).HierarchyLevel);
            }

            // Others
            return this._stylesRuntime.GetDummyStyle();
        }

        /// <summary>
        /// Background formatting falls back to the default visualisation threshold, and Value
        /// formatting uses only the font threshold. Cells without a threshold, and cells that are
        /// not alert cells, get the style of the NORMAL alert level.
        /// </summary>
        private EaStyleRuntime GetExcStyleFromCell(ICrGridCell cell, CreExceptionFormatType formatType)
        {
            IQvThreshold threshold = null;
            if (cell is ICrAlertCell alertCell)
            {
                switch (formatType)
                {
                    case CreExceptionFormatType.Unspecified:
                        threshold = alertCell.AlertThresholdDefaultVisualisation;
                        break;
                    case CreExceptionFormatType.Background:
                        threshold = alertCell.AlertThresholdBackground ?? alertCell.AlertThresholdDefaultVisualisation;
                        break;
                    case CreExceptionFormatType.Value:
                        threshold = alertCell.AlertThresholdFont;
                        break;
                }
                if (threshold != null)
                {
                    return this._stylesRuntime.GetExceptionStyle(threshold.getAlertLevel());
                }

                return this._stylesRuntime.GetExceptionStyle(QvException.AlertLevel.NORMAL);
            }

            return this._stylesRuntime.GetExceptionStyle(QvException.AlertLevel.NORMAL);
        }

        /// <summary>
        /// Non-emphasized cells get the dummy style; emphasized totals have their own style.
        /// </summary>
        private EaStyleRuntime GetEmphasizedStyleFromCell(ICrGridCell cell)
        {
            if (cell.IsEmphasized)
            {
                if (!cell.SemanticStyle.Equals(CrGenericSemanticCellStyle.TOTAL))
                {
                    return this._stylesRuntime.GetEmphasizedStyle();
                }
                return this._stylesRuntime.GetEmphasizedTotalStyle();
            }

            return this._stylesRuntime.GetDummyStyle();
        }

        /// <summary>
        /// Locked data cells are styled only when read-only or totals. Unlocked ones with input
        /// content are editable when standard or totals, and the rest are read-only when standard,
        /// read-only or totals. New-line header cells with input content count as editable; all
        /// other cells get the dummy style.
        /// </summary>
        private EaStyleRuntime GetPlanningStyleFromCell(ICrGridCell cell)
        {
            if (!_isDataInputEnabled)
            {
                return this._stylesRuntime.GetDummyStyle();
            }

            if (cell is ICrDataCell dataCell1)
            {
                if (dataCell1.IsLocked)
                {
                    if (dataCell1.SemanticStyle.Equals(CrGenericSemanticCellStyle.READ_ONLY))
                    {
                        return this._stylesRuntime.GetLockedDataCellStyle(dataCell1);
                    }
                    if (dataCell1.SemanticStyle.Equals(CrGenericSemanticCellStyle.TOTAL))
                    {
                        return this._stylesRuntime.GetLockedDataTotalCellStyle(dataCell1);
                    }
                }
                else if (dataCell1.HasDataInputContent)
                {
                    if (dataCell1.SemanticStyle.Equals(CrGenericSemanticCellStyle.STANDARD))
                    {
                        return this._stylesRuntime.GetEditableDataCellStyle(dataCell1);
                    }
                    if (dataCell1.SemanticStyle.Equals(CrGenericSemanticCellStyle.TOTAL))
                    {
                        return this._stylesRuntime.GetEditableDataTotalCellStyle(dataCell1);
                    }
                }
                else if (dataCell1.SemanticStyle.Equals(CrGenericSemanticCellStyle.STANDARD) ||
                         dataCell1.SemanticStyle.Equals(CrGenericSemanticCellStyle.READ_ONLY))
                {
                    return this._stylesRuntime.GetReadonlyDataCellStyle(dataCell1);
                }
                else if (dataCell1.SemanticStyle.Equals(CrGenericSemanticCellStyle.TOTAL))
                {
                    return this._stylesRuntime.GetReadonlyDataTotalCellStyle(dataCell1);
                }
            }
            else if (cell is ICrTupleElementCell tupleElement)
            {
                if (tupleElement.IsNewLineCell && tupleElement.HasDataInputContent)
                {
                    return this._stylesRuntime.GetEditableDataCellStyle(tupleElement);
                }
            }

            return this._stylesRuntime.GetDummyStyle();
        }

        /// <summary>
        ///   Renders a inner horizontal border for pivoted queries
        /// </summary>
        private void RenderInnerHorizontal(EaRange target, EaStyle source, bool isGridContainer)
        {
            if (isGridContainer)
            {
                target.P.Row = target.P.Row + this.ModelItemGrid.GridContainer.FixedRowsMax -1;
            }
            else
            {
                target.P.Row = target.P.Row + this.ModelItemGrid.Grid.getFixedRowsCount() - 1;
            }
            
            target.Q.Row = target.P.Row;
            target.GetXlRange().GetBorder(XlBorderBottom).Copy(source.LeftBorder);
        }

        /// <summary>
        /// Moves the range onto the last header column and draws its right edge; container grids
        /// count the master's fixed columns.
        /// </summary>
        private void RenderInnerVertical(EaRange target, EaStyle source, bool isGridContainer)
        {
            if (isGridContainer)
            {
                target.P.Col = target.P.Col + this.ModelItemGrid.GridContainer.Master.Grid.getFixedColumnsCount() - 1;
            }
            else
            {
                target.P.Col = target.P.Col + this.ModelItemGrid.Grid.getFixedColumnsCount() - 1;
            }

            target.Q.Col = target.P.Col;
            target.GetXlRange()
                .GetBorder(XlBorderRight)
                .Copy(source.LeftBorder);
        }

        /// <summary>
        /// Collapses the range to its last column and draws that column's right edge.
        /// </summary>
        private static void RenderRight(EaRange target, EaStyle source)
        {
            target.P.Col = target.Q.Col;
            target.GetXlRange().GetBorder(XlBorderRight).Copy(source.LeftBorder);
        }

        /// <summary>
        /// Collapses the range to its first column and draws that column's left edge.
        /// </summary>
        private static void RenderLeft(EaRange target, EaStyle source)
        {
            target.Q.Col = target.P.Col;
            target.GetXlRange().GetBorder(XlBorderLeft).Copy(source.LeftBorder);
        }

        /// <summary>
        /// Collapses the range to its first row and draws that row's top edge.
        /// </summary>
        private static void RenderTop(EaRange target, EaStyle source)
        {
            target.Q.Row = target.P.Row;
            target.GetXlRange().GetBorder(XlBorderTop).Copy(source.LeftBorder);
        }

        /// <summary>
        /// Collapses the range to its last row and draws that row's bottom edge.
        /// </summary>
        private static void RenderBottom(EaRange target, EaStyle source)
        {
            target.P.Row = target.Q.Row;
            target.GetXlRange().GetBorder(XlBorderBottom).Copy(source.LeftBorder);
        }

        #endregion Methods
    }
}
