/*
 * Turns the cells of a virtual pivot matrix, taken from the query view's table design manager,
 * into grid cells. Each cell becomes a title, header, data or fill cell depending on whether it
 * lies in the fixed rows or the fixed columns. initMatrix must run before any cell access. It
 * checks the data provider chain, fetches a new table design manager when none is held or a reset
 * was flagged, and registers this grid for its state-change events. It then pushes the pivot
 * settings, including the new line count, fetches and initializes the virtual matrix, and clears
 * the cached characteristic ranges and requested-index caps. Rows past the matrix, or, in the
 * older mode, its last mNoOfNewLines rows, are new lines served by the CrNewLines helper. Cell
 * fetches from the matrix can be timed with the performance counter and logged in blocks of rows.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.manager;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.settings;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.manager;
using DrameVel.Cof.Framework.Utilities;
using DrameVel.Cof.Interfaces.Profiling;
using DrameVel.Cof.Interfaces.Logging;
using dramevel.ip.bi.web.metadata.v070;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.pioneer.core.models.grid.axis;
using dramevel.ip.bi.@base.application.display.matrix;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils.debug;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models.grid.sectionI;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIII;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.pioneer.common.Configuration;
using System;
using dramevel.ip.bi.@base.command;
using dramevel.ip.bi.@base.command.impl;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.models.grid.matrix;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIV;
using dramevel.ip.bi.pioneer.core.utils;
using System.Linq;
using java.util;
using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;

namespace dramevel.ip.bi.pioneer.core.models.grid
{
    /// <summary>
    /// This class represents a grid using the maze of the new Primo architecture.
    /// </summary>
    [Serializable]
    public partial class CrGrid2 : ICrGrid, ICrMatrix, ICoDebugSupport, IEventListener
    {
        #region Fields

        /// <summary>
        /// Number of rows per accumulated timing log line, read once at construction; zero or less
        /// turns timing off both here and in the mVerboseLog calculation at the end of
        /// initialization.
        /// </summary>
        private int mPerformanceLineResolution =
            new LoggingConfiguration().NoOfAccumulatedBicsRows.Value;
        /// <summary>
        /// Counter ticks per second, used to convert accumulated ticks to milliseconds in the trace
        /// line.
        /// </summary>
        private long mQueryPerformanceFrequency = QueryPerformanceFrequency();
        /// <summary>
        /// Ticks spent in matrix getCell calls since the current block started;
        /// mLastPerformanceStartLine is the block's first row and mAccumulatedCells the number of
        /// timed fetches in it.
        /// </summary>
        private long mPerformanceFrequencyAccu;
        private long mLastPerformanceStartLine;
        private long mAccumulatedCells;

        /// <summary>
        /// Virtual matrix fetched from the pivot table manager; IsNewLine, GetErrorMessage and
        /// matrix-row fetches dereference it directly, so initMatrix has to have run first.
        /// </summary>
        private IMxGridMatrix mMatrix;
        /// <summary>
        /// This grid is registered as a STATE_CHANGED listener on the held instance, so any code
        /// that replaces it must unregister from the old one first, as InitMatrixInternal and
        /// Release do.
        /// </summary>
        private ITableDesignManager mTableDesignManager;

        /// <summary>
        /// Highest column and row index requested by the consumer; -1 means no cap, otherwise
        /// getColumnsCount and getRowsCount report at most index + 1. Each initialization resets
        /// both to -1, and the column cap also marks the last cell of a row for the timing blocks.
        /// </summary>
        private int mMaxRequestedIndexColumns; // variables are set as early as possible
        private int mMaxRequestedIndexRows;
        /// <summary>
        /// Filled from CrAxisDynamicAttributesInfo on each initialization and only read through the
        /// properties.
        /// </summary>
        private bool mHasScalingUnitsInColHeader;
        private bool mHasScalingUnitsInRowHeader;
        /// <summary>
        /// Set by ResetTableDesignManager; the next InitMatrixInternal then replaces the table
        /// design manager, and until then UpdateMatrixInstanceIfOutdated returns at once.
        /// </summary>
        private bool mResetTableDesignManager;

        /// <summary>
        /// Helper that serves new line cells, created lazily by InitMatrixInternal the first time a
        /// positive count is in effect; mNoOfNewLines is the count actually applied to the pivot
        /// settings.
        /// </summary>
        private ICrNewLines mNewLines;
        private int mNoOfNewLines;
        /// <summary>
        /// Lazy caches built by FillCharRangeDictionaries; InitMatrixInternal sets them to null so
        /// the next range query rebuilds them against the new matrix.
        /// </summary>
        private Dictionary<CrQvCharacteristic, CrRange> mCharRangeDic = new Dictionary<CrQvCharacteristic, CrRange>();
        private Dictionary<CrQvAttribute, CrRange> mAttrRangeDic = new Dictionary<CrQvAttribute, CrRange>();
        /// <summary>
        /// Rectangle of data cells, computed together with the characteristic ranges.
        /// </summary>
        private CrRange mDataDropRange;
        private CrModelItemGrid mModelItem;
        private CrGridSettings mSettings;
        /// <summary>
        /// Whether matrix cell fetches are timed; starts true and is recomputed at the end of every
        /// initialization.
        /// </summary>
        private bool mVerboseLog = true;
        /// <summary>
        /// Set from outside to turn new lines off whatever the data provider says; it feeds
        /// IsNewLinesEnabled.
        /// </summary>
        private bool mAxisSharingDisableNewLines = false;
        /// <summary>
        /// Only stored and exposed through NumberOfFillLines.
        /// </summary>
        private int mNoOfFillLines = 0;
        // Table Design operations of type Axis Onedimension and Drill have no effect to new line crosstabs
        // when using the "old" new line implementation, so we disable them durinig creation of new line data. (INC0245558_1184522_2013)
        // Type of TD operations which is flagged as having no effect to new line representation is Drill only.
        // When adding a new new line functionality to represent new line crosstabs the FED model, the "old" new line implementation must be
        // replaced by a more sophisticated implementation which disables only the TD operations which actually have no effect to new line 
        // crosstabs representation.
        private bool _checkTdOpsForNewLineCrosstabs = true;
        /// <summary>
        /// True when the new-lines check service is supported and active for the provider and new
        /// line grid. When true, new lines are the rows past the matrix, and the CrNewLines count
        /// sync, plan errors and scaling-factor forcing are skipped. Recomputed in the constructor
        /// and in every initialization.
        /// </summary>
        private bool mNewNewLinesActive = false;

        /// <summary>
        /// Per-index caches of the first non-header cell style of a column or a row, filled on
        /// first lookup and cleared at each initialization.
        /// </summary>
        private Dictionary<int, ITdCellStyle> mNonHeaderCellStylesOfColumns = new Dictionary<int, ITdCellStyle>();
        private Dictionary<int, ITdCellStyle> mNonHeaderCellStylesOfRows = new Dictionary<int, ITdCellStyle>();

        // Dictionary internally used to store active status of table design operations temporarily
        private Dictionary<string, bool> _tdOpsActiveStatusCache = null;
        #endregion Fields

        /// <summary>
        /// Reads the high-resolution counter as raw ticks through the Windows API wrapper.
        /// </summary>
        private static long QueryPerformanceCounter()
        {
            long iResult;
            WindowsApi.QueryPerformanceCounter(out iResult);
            return iResult;
        }

        /// <summary>
        /// Reads the counter's tick rate per second, used to turn tick sums into milliseconds.
        /// </summary>
        private static long QueryPerformanceFrequency()
        {
            long iResult;
            WindowsApi.QueryPerformanceFrequency(out iResult);
            return iResult;
        }

        /// <summary>
        /// Starts a fresh timing block at row 0 without writing out any pending sums.
        /// </summary>
        public void ResetPivotCellPerformanceMeasurement()
        {
            mLastPerformanceStartLine = 0;
            mPerformanceFrequencyAccu = 0;
            mAccumulatedCells = 0;
        }

        /// <summary>
        /// Writes the pending block only when at least one cell was timed. Example: 30,000
        /// accumulated ticks at 10,000,000 ticks per second give 30,000 * 1000 / 10,000,000 = 3 ms,
        /// with integer division truncating.
        /// </summary>
        public void WritePivotCellPefromanceMeasurmentAkkumuluatorTraceLine(int iRow)
        {
            if (mAccumulatedCells > 0)
            {
                long lTimeInMs = (mPerformanceFrequencyAccu * 1000) / mQueryPerformanceFrequency;
                string lLogLine = string.Format("Performance getting Rows {0}-{1} ({2} cells) from BICS tooks {3} ms",
                    mLastPerformanceStartLine, iRow, mAccumulatedCells, lTimeInMs);
                CoLogger.Write(lLogLine, CoLogger.Severity.Verbose);
            }
        }

        /// <summary>
        /// Adds one fetch's ticks and closes the block at the last requested column of every
        /// mPerformanceLineResolution-th row. Example: with a resolution of 50, rows 49, 99 and so
        /// on close it. With the column cap at -1, no column matches, so no line is written from
        /// here.
        /// </summary>
        private void TracePivotCellPerformanceMeasurement(int iColumn, int iRow,
            long iStartCount, long iStopCount)
        {
            if (mPerformanceLineResolution > 0)
            {
                long lPerfCount = iStopCount - iStartCount;
                mPerformanceFrequencyAccu += lPerfCount;
                ++mAccumulatedCells;

                if ((((iRow + 1) % mPerformanceLineResolution) == 0 && (iRow != 0)
                    && iColumn == mMaxRequestedIndexColumns))
                {
                    // Accumulated Stop
                    WritePivotCellPefromanceMeasurmentAkkumuluatorTraceLine(iRow);
                    // Reset counter to next range
                    mLastPerformanceStartLine = iRow + 1;
                    mPerformanceFrequencyAccu = 0;
                    mAccumulatedCells = 0;
                }
            }
        }

        #region Constructor

        /// <summary>
        /// Both caps start at -1 (no cap). The null-conditional calls let a null model item pass
        /// here, but initMatrix later logs an error and stops for it.
        /// </summary>
        public CrGrid2(CrModelItemGrid iModelItem)
        {
            mModelItem = iModelItem;
            mSettings = new CrGridSettings();
            mMaxRequestedIndexColumns = -1;
            mMaxRequestedIndexRows = -1;

            mNewNewLinesActive = CrNewLinesCheckService.IsNewLinesCheckServiceSupportedAndActive(iModelItem?.DataProvider, iModelItem?.NewLineGrid);
        }

        #endregion Constructor

        #region Public methods

        /// <summary>
        /// Drops all references and stops listening to the table design manager; after this,
        /// initMatrix only logs that the model item is null.
        /// </summary>
        public void Release()
        {
            mModelItem = null;
            mMatrix = null;
            mNewLines = null;
            mSettings = null;

            if (mTableDesignManager != null)
            {
                mTableDesignManager.unregisterEventListener(EventTypes.STATE_CHANGED, this);
            }
            mTableDesignManager = null;
        }

        public CrModelItemGrid ModelItem
        {
            get { return mModelItem; }
        }

        public CrGridSettings Settings
        {
            get { return mSettings; }
            set { mSettings = value; }
        }

        public bool HasScalingUnitsInColHeader
        {
            get { return mHasScalingUnitsInColHeader; }
        }

        public bool HasScalingUnitsInRowHeader
        {
            get { return mHasScalingUnitsInRowHeader; }
        }

        public bool AxisSharingDisableNewLines
        {
            get { return mAxisSharingDisableNewLines; }
            set { mAxisSharingDisableNewLines = value; }
        }

        public int NumberOfFillLines
        {
            get { return mNoOfFillLines; }
            set { mNoOfFillLines = value; }
        }

        public int NoOfNewLines
        {
            get { return mNoOfNewLines; }
        }

        /// <summary>
        /// Only flags the reset; the actual replacement, re-registration and flag clearing happen
        /// in the next InitMatrixInternal.
        /// </summary>
        public void ResetTableDesignManager()
        {
            mResetTableDesignManager = true;
        }

        /// <summary>
        /// Runs the initialization inside a profiling scope when a profiling service exists, and
        /// returns INITIALIZED whatever InitMatrixInternal did, including its early returns.
        /// </summary>
        public CrMatrixState initMatrix()
        {
            using (var ctx = CrCofGlobals.ProfilingService?.Start(this, ProfilingTimeType.Measurable, "Matrix Initialization"))
            {
                InitMatrixInternal();
                return CrMatrixState.INITIALIZED;
            }

        }



        /// <summary>
        /// Checks if the TDM instance is still valid after scrolling. If not, it fetches a new one from BQV. Note: New TDM can mean 
        /// TDM of updated ResultSet instance as well as null TDM in case of invalid/undefined result sets (e.g. cube selector formula leading to empty result set)
        /// </summary>
        public void UpdateMatrixInstanceIfOutdated()
        {
            if (mResetTableDesignManager)
            {
                // TDM will be updated at next initMatrix(), no need to do the heavyweight stuff below for TDM update, we need the cheap variant here.
                // CrGrid2 consumers call initMatrix to initiate matrix cell retrieval and presentation of grid content
                return;
            }

            // ModelItem itself is dereferenced here; only the provider is checked for null.
            // Without a loaded result set, the matrix is left untouched.
            CrQueryView lCrQueryView = ModelItem.DataProvider?.CrQueryView;
            if (lCrQueryView == null || lCrQueryView.IsResultSetNull() || !lCrQueryView.IsResultSetLoaded())
            {
                return; // performance improving early exit
            }
            // With no table design manager, or when the dataset is still valid, nothing is
            // refetched.
            IPivotTableManager lPivotTableManager = mTableDesignManager?.getQueryView()?.createPivotTableManager();
            if (lPivotTableManager != null && !lPivotTableManager.isValidDataset()) // Fetching virtual matrix is a heavyweight operation, avoid this if at all possible
            {
                // The matrix is fetched and initialized again only when the pivot manager reports
                // that its dataset is no longer valid.
                mMatrix = GetGridMatrix();     // reset MX matrix after scrolling operation
                mMatrix?.initMatrix();
            }
        }

        /// <summary>
        /// Builds a corner cell (fixed row and fixed column) from the pivot cell at row iRow -
        /// offset. For a twin pivot cell, the halves are built as separate title cells positioned
        /// at row iRow + offset, and the left half leads. GetPivotCell throws instead of returning
        /// null, so the null return here is not reached through it.
        /// </summary>
        private CrGridCell2 CreateTitleCell(int iRow, int iColumn, int offset)
        {
            IPivotCell pivotCell = GetPivotCell(iColumn, iRow - offset);
            if (pivotCell != null)
            {
                if (pivotCell.getPivotCellType() == PivotCellType.TWIN)
                {
                    CrTitleTwinCell2 twinCell = CrTitleTwinCell2.createTwinCell(this);
                    twinCell.LeftCell = CreateNonTwinTitleCell((iRow + offset), iColumn, pivotCell.getLeftCell());
                    twinCell.RightCell = CreateNonTwinTitleCell((iRow + offset), iColumn, pivotCell.getRightCell());
                    twinCell.LeadingCell = twinCell.LeftCell;
                    ProcessTitleCell(iRow, iColumn, pivotCell, twinCell);
                    return twinCell;
                }
                else
                {
                    return CreateNonTwinTitleCell(iRow, iColumn, pivotCell);
                }
            }
            return null;
        }

        /// <summary>
        /// Title state missing: the factory's empty cell is returned without being positioned or
        /// processed. Otherwise the characteristic comes from the state, or, for universal
        /// hierarchy states, from the first characteristic of the state's axis or of the query view
        /// axis of the same type.
        /// </summary>
        private CrGridCell2 CreateNonTwinTitleCell(int iRow, int iColumn, IPivotCell iPivotCell)
        {
            if (iPivotCell != null)
            {
                ITitleState titleState = iPivotCell.getTitleState();
                var lTitleCell = CrTitleCellFactory2.createEmptyTitleCellFromState(this, titleState);
                if (titleState != null)
                {
                    if (titleState.getCharacteristic() != null)
                    {
                        lTitleCell.Characteristic = titleState.getCharacteristic();
                    }
                    // INC0268495_1597061_2014
                    // Always set a queryview characteristic instance, even if there is no characteristic related to the selected hierarchy.
                    // Due to the introduction of UHR the queryview should be always retrieveable from the characteristic title state.
                    else if (titleState.getType().isUniversalHierarchy())
                    {
                        IQvAxis lIQvAxis = titleState.getAxis();
                        // Falls back to the query view's axis of the same axis type when the title
                        // state carries none.
                        lIQvAxis = lIQvAxis ?? ModelItem.DataProvider.CrQueryView.QueryView.getAxis(titleState.getAxisType());
                        if (lIQvAxis != null && lIQvAxis.getCharacteristics() != null)
                        {
                            var lCharacteristics = lIQvAxis.getCharacteristics();
                            if (lCharacteristics != null && !lCharacteristics.isEmpty())
                                lTitleCell.Characteristic = (IQvCharacteristic)lCharacteristics.get(0);
                        }
                    }
                    // Positioning and processing happen only for cells that have a title state.
                    ProcessTitleCell(iRow, iColumn, iPivotCell, lTitleCell);
                }
                return lTitleCell;
            }
            return null;
        }

        /// <summary>
        /// Positions the cell and lets the processor fill it from the pivot cell before the
        /// overrides below, so the overrides win over processed values.
        /// </summary>
        private void ProcessTitleCell(int iRow, int iColumn, IPivotCell iPivotCell, CrTitleCell2 iGridCell)
        {
            iGridCell.GridColumn = iColumn;
            iGridCell.GridRow = iRow;
            CrGridCellProcessor2.ProcessGridCell(iGridCell, iPivotCell);
            // A structure without key figures shows the characteristic's own text instead of the
            // processed text.
            if (iGridCell.Characteristic != null && iGridCell.Characteristic is IMdStructure &&
                !((IMdStructure)iGridCell.Characteristic).containsKeyfigures())
            {
                iGridCell.Text = iGridCell.Characteristic.getText();
            }
            // Attribute title cells additionally keep a wrapped copy of the title state and its
            // attribute.
            if (iGridCell is ICrTitleAttributeCell)
            {
                ITitleState lTitleState = iPivotCell.getTitleState();
                if (lTitleState != null)
                {
                    iGridCell.TitleState = new CrTitleState(lTitleState);
                    iGridCell.Attribute = lTitleState.getAttribute();
                }
            }
        }

        /// <summary>
        /// Routes new line rows to mNewLines and all other rows to the virtual matrix. A null
        /// result is turned into an exception, and every exception is posted to the session
        /// messenger as an error and rethrown, so this method never returns null.
        /// </summary>
        private IPivotCell GetPivotCell(int iColumn, int iRow)
        {
            try
            {
                IPivotCell pivotCell = null;
                bool verboseLog = mVerboseLog;

                // With new-new-lines active, only rows past the matrix count as new lines; in that
                // case mNewLines is consulted only if it exists with a positive count, and
                // otherwise the null check below throws.
                if (IsNewLine(iRow))
                {
                    if (mNewLines != null && mNoOfNewLines > 0)
                    {
                        pivotCell = mNewLines.GetPivotCell(iColumn, iRow);
                    }
                }
                else
                {
                    if (verboseLog)
                    {
                        // Only the getCell call itself is timed, so message posting and cell
                        // building are not included in the accumulated ticks.
                        long lStartCount = QueryPerformanceCounter();
                        pivotCell = mMatrix.getCell(iColumn, iRow) as IPivotCell;
                        long lStopCount = QueryPerformanceCounter();
                        TracePivotCellPerformanceMeasurement(iColumn, iRow, lStartCount, lStopCount);
                    }
                    else
                    {
                        pivotCell = mMatrix.getCell(iColumn, iRow) as IPivotCell;
                    }
                }
                if (pivotCell != null)
                {
                    return pivotCell;
                }
                else
                {
                    throw new Exception("PivotCell is null");
                }
            }
            catch (Exception e)
            {
                CoMessengerConfig lMsgConfigNew = new CoMessengerConfig(CoeMessageType.Error, e);
                lMsgConfigNew.Exception = e;
                CoSession.Instance.Messenger.Add(lMsgConfigNew);
                // The exception is rethrown after posting, so callers such as getCell see it as
                // well.
                throw e;
            }
        }

        /// <summary>
        /// Shared by column and row headers: the factory picks the cell type from the title state,
        /// and the pivot row is shifted up by iOffset while GridRow keeps the unshifted row.
        /// </summary>
        private ICrHeaderCell CreateHeaderCell(int iRow, int iColumn, int iOffset)
        {
            IPivotCell pivotCell = GetPivotCell(iColumn, (iRow - iOffset));
            if (pivotCell != null)
            {
                ITitleState titleState = pivotCell.getTitleState();
                var headerCell = CrHeaderCellFactory2.createEmptyHeaderCellFromState(this, titleState);
                headerCell.GridColumn = iColumn;
                headerCell.GridRow = iRow;
                CrGridCellProcessor2.ProcessGridCell(headerCell, pivotCell);
                return headerCell;
            }
            return null;
        }

        /// <summary>
        /// Same as CreateHeaderCell; kept as a separate entry point for column headers.
        /// </summary>
        private ICrHeaderCell CreateColumnHeaderCell(int iRow, int iColumn, int iOffset)
        {
            return CreateHeaderCell(iRow, iColumn, iOffset);
        }

        /// <summary>
        /// Same as CreateHeaderCell; also used by FillCharRangeDictionaries to read title states.
        /// </summary>
        private ICrHeaderCell CreateRowHeaderCell(int iRow, int iColumn, int iOffset)
        {
            return CreateHeaderCell(iRow, iColumn, iOffset);
        }

        /// <summary>
        /// Creates a pivot table manager twice from the query view, once for the null check and
        /// once for the call.
        /// </summary>
        public void ValidateRendering()
        {
            if (mTableDesignManager != null && mTableDesignManager.getQueryView()?.createPivotTableManager() != null)
            {
                mTableDesignManager.getQueryView().createPivotTableManager().validateRendering();
            }
        }

        /// <summary>
        /// Requires an initialized matrix; an absent error message gives an empty string.
        /// </summary>
        public string GetErrorMessage()
        {
            IMxMatrixErrorMsg lErrorMsg = mMatrix.getErrorMessage();
            if (lErrorMsg != null)
            {
                return lErrorMsg.getErrorText();
            }
            return "";
        }

        /// <summary>
        /// Sets the PivotTable settings.
        /// </summary>
        /// <param name="pivotTableSettings">the pivot table settings</param>
        /// <param name="iHasScalingFactors">if true the axis shows scaling factors</param>
        /// <param name="iHasRepetitionTexts">if true axis cell text are shown repeatedly</param>
        /// <param name="hasRepetitionTitles">if true axis titles are show repeatedly</param>
        /// <returns>
        /// true, if settings are configured successfully,
        /// false, if setting fail
        /// </returns>
        private bool SetPivotTableSettingsInternal(IPivotTableSettings lPivotTableSettings, bool iHasScalingFactors, bool iHasRepetitionTexts, bool hasRepetitionTitles)
        {
            // Changes the settings object in place; the caller decides whether to write it back.
            if (lPivotTableSettings != null)
            {
                lPivotTableSettings.setHasScalingFactors(iHasScalingFactors);
                lPivotTableSettings.setHasRepetitionTexts(iHasRepetitionTexts);
                // The converter matrix factory is cleared, and the local command processor below
                // makes commands without a command processor name.
                lPivotTableSettings.setConverterMatrixFactory(null);
                ICommunicationProcessor lCommunicationProcessor = new CrCommunicationProcessor();
                lPivotTableSettings.setDataProvider(lCommunicationProcessor);
                // An empty target-data-provider reference list parameter, created from the shared
                // metadata parameter name.
                IParameter lParameter = ParameterFactory.createParameter(SharedMetadataParameter.TARGET_DATA_PROVIDER_REF_LIST.getName());
                lPivotTableSettings.setTargetDataProviderRefList(lParameter);
                // Key figure structure titles are hidden, while other structure titles stay
                // visible.
                lPivotTableSettings.setIsKeyfigureStructureTitleVisible(false);
                lPivotTableSettings.setIsNonKeyfigureStructureTitleVisible(true);
                lPivotTableSettings.setTitleRepetitionEnabled(hasRepetitionTitles);
                // HANA Live Mode Setting
                lPivotTableSettings.setForceScalingFactorDisplayAlways(UiCommonConfiguration.Instance.AlwaysDisplayScalingFactorAxis.Value);
                // hierarchy in axis has currently no new lines.
                if (IsHierarchyActiveOnRows())
                {
                    lPivotTableSettings.setNewLinesCount(0);
                }
                else
                {
                    lPivotTableSettings.setNewLinesCount(mNoOfNewLines);
                }

                // Table design needs dynamic information about new lines available.
                // Set always to false, to avoid problems at compute of column widths (Bug INC1103212)
                lPivotTableSettings.setIsComputeColWidthsEnabled(false);
                // The helper gets the same count as the grid.
                if (mNewLines != null)
                {
                    mNewLines.NumberOfNewLines = mNoOfNewLines;
                    ITableDesignMatrix tableDesignMatrix = mTableDesignManager?.getMatrix();
                    // Only in the older new-line mode: scaling factor display for new lines is
                    // forced when scaling factors are wanted, the table design matrix has no rows
                    // beyond the fixed ones, and the flag is not set yet.
                    if (!mNewNewLinesActive & iHasScalingFactors && CrosstabConsistsOfNewLinesOnly(tableDesignMatrix)
                        && !lPivotTableSettings.isForceScalingFactorDisplayForNewLines())
                    {
                        lPivotTableSettings.setForceScalingFactorDisplayForNewLines(true);
                    }

                    // The helper becomes the interactive matrix callback only when new lines are
                    // in effect; it also gets the current table design manager for that.
                    if (mNoOfNewLines > 0)
                    {
                        mNewLines.TableDesignManager = mTableDesignManager;
                        lPivotTableSettings.setInteractiveMatrixCallback(mNewLines);
                    }
                }
            }
            else
            {
                CoLogger.Write("PivotTableSettings == null, can't set PivotTableSettings",
                    CoLogger.Severity.Information);
                // A missing settings object leaves everything unchanged and is logged at
                // information level.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Walks model item, provider, query view wrapper, query view and rows axis, and returns
        /// false at the first null link.
        /// </summary>
        private bool IsHierarchyActiveOnRows()
        {
            if (mModelItem == null) { return false; }
            ICrDataProvider lDataProvider = mModelItem.DataProvider;
            if (lDataProvider == null) { return false; }
            CrQueryView lQueryView = lDataProvider.CrQueryView;
            if (lQueryView == null) { return false; }
            IQueryView lBicsQueryView = lQueryView.QueryView;
            if (lBicsQueryView == null) { return false; }
            IQvAxis lDataAxis = lBicsQueryView.getRowsAxis();
            if (lDataAxis == null) { return false; }
            return lDataAxis.isHierarchyActive();
        }

        /// <summary>
        /// Sets the PivotTable settings for presentation.
        /// </summary>
        /// <param name="iHasScalingFactors">if true the axis shows scaling factors</param>
        /// <param name="iHasRepetitionTexts">if true axis cell text are shown repeatedly</param>
        /// <param name="hasRepetitionTitles">if true axis titles are show repeatedly</param>
        /// <returns>
        /// true, if settings are made successfully,
        /// false, if settings fail
        /// </returns>
        private bool SetPivotTableSettings(bool iHasScalingFactors, bool iHasRepetitionTexts, bool hasRepetitionTitles)
        {
            // Reads the settings, lets SetPivotTableSettingsInternal change them, and writes them
            // back only on success. getQueryView is assumed to be non-null here.
            if (mTableDesignManager != null)
            {
                IPivotTableManager lPivotTableManager = mTableDesignManager.getQueryView().createPivotTableManager();
                IPivotTableSettings lPivotTableSettings = lPivotTableManager.getSettings();
                if (SetPivotTableSettingsInternal(lPivotTableSettings, iHasScalingFactors, iHasRepetitionTexts, hasRepetitionTitles))
                {
                    lPivotTableManager.setSettings(lPivotTableSettings);
                }
                else
                {
                    CoLogger.Write("Can't set PivotTableSettings for TableDesignManager",
                        CoLogger.Severity.Information);
                    return false;
                }
            }
            else
            {
                CoLogger.Write("PivotTableManager == null, can't set PivotTableSettings",
                    CoLogger.Severity.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Every failure, including a null table design manager, is posted to the session messenger
        /// and rethrown.
        /// </summary>
        public IMxGridMatrix GetGridMatrix()
        {
            try
            {
                return mTableDesignManager.getQueryView().createPivotTableManager().getVirtualMatrix();
            }
            catch (Exception e)
            {
                CoMessengerConfig lMsgConfigNew = new CoMessengerConfig(CoeMessageType.Error, e);
                CoSession.Instance.Messenger.Add(lMsgConfigNew);
                throw e;
            }
        }

        /// <summary>
        /// Sets the count to zero in the grid, the helper and the settings, and removes the
        /// callback; mMatrix is not refetched here.
        /// </summary>
        public void DeactivateNewLines()
        {
            mNoOfNewLines = 0; // remember value for gridsettings compare
            if (mNewLines != null)
            {
                mNewLines.NumberOfNewLines = 0;
            }
            if (mTableDesignManager == null)
            {
                return;
            }
            IPivotTableSettings lPivotTableSettings = mTableDesignManager.getQueryView().createPivotTableManager().getSettings();
            if (lPivotTableSettings != null)
            {
                lPivotTableSettings.setNewLinesCount(0);
                lPivotTableSettings.setInteractiveMatrixCallback(null);
            }
        }

        public bool NewNewLinesActive { get { return mNewNewLinesActive; } }

        #region Helper Methods

        /// <summary>
        /// Fills the matrix.
        /// </summary>
        private void InitMatrixInternal()
        {
            // Each missing link in the chain model item, provider, query view wrapper, query view
            // is logged as an error and stops the initialization with nothing changed.
            if (mModelItem == null)
            {
                CoLogger.Write("mModelItem == null, can't InitMatrix",
                    CoLogger.Severity.Error);
                return;
            }
            if (mModelItem.DataProvider == null)
            {
                CoLogger.Write("mModelItem.DataProvider == null, can't InitMatrix",
                    CoLogger.Severity.Error);
                return;
            }
            if (ModelItem.DataProvider.CrQueryView == null)
            {
                CoLogger.Write("ModelItem.DataProvider.CrQueryView == null, can't InitMatrix",
                    CoLogger.Severity.Error);
                return;
            }
            if (ModelItem.DataProvider.CrQueryView.QueryView == null)
            {
                CoLogger.Write("ModelItem.DataProvider.CrQueryView.QueryView == null, can't InitMatrix",
                    CoLogger.Severity.Error);
                return;
            }

            // Style caches are cleared because the table design manager and matrix may change
            // below.
            mNonHeaderCellStylesOfColumns.Clear();
            mNonHeaderCellStylesOfRows.Clear();
            mNewNewLinesActive = CrNewLinesCheckService.IsNewLinesCheckServiceSupportedAndActive(ModelItem?.DataProvider, ModelItem?.NewLineGrid);

            DataSourceConfiguration     lConfiguration  = new DataSourceConfiguration();
            // Five new lines is the default used when mSettings is null.
            int     lNoOfData1NewLines      = 5;
            bool    lScalingFactors         = false;
            bool    lRepetitionTexts        = false;
            bool    lRepetitionTitles       = false;

            if (mSettings == null)
            {
                CoLogger.Write("mSettings == null, can't retrieve NewLineCounts, HasScalingFactors, HasRepetitionTexts, HasRepetitionTitles", CoLogger.Severity.Information);
            }
            else
            {
                lNoOfData1NewLines  = mSettings.NewLinesCount;
                lScalingFactors     = mSettings.HasScalingFactors;
                lRepetitionTexts    = mSettings.HasRepetitionTexts;
                lRepetitionTitles   = mSettings.HasRepetitionTitles;
            }

            CoLogger.Write("NewLinesCount: " + lNoOfData1NewLines, CoLogger.Severity.Verbose);
            CoLogger.Write("HasScalingFactors: " + lScalingFactors, CoLogger.Severity.Verbose);
            CoLogger.Write("HasRepetitionTexts: " + lRepetitionTexts, CoLogger.Severity.Verbose);
            CoLogger.Write("HasRepetitionTitles: " + lRepetitionTitles, CoLogger.Severity.Verbose);
            CoLogger.Write("lNewLinesEnabled: " + IsNewLinesEnabled, CoLogger.Severity.Verbose);

            // Disabled new lines give a count of zero whatever the settings say.
            mNoOfNewLines = IsNewLinesEnabled ? lNoOfData1NewLines : 0;
            // The helper is created only once; later initializations reuse it even if the count
            // drops to zero.
            if (mNoOfNewLines > 0 && mNewLines == null)
            {
                mNewLines = new CrNewLines(this);
            }

            // A new TDM is neccessary on the first initMatrix(). Not that first call, TDM may be unnecessarily set to null during scrolling, this leads to expensive GetTableDesignManager()->getResultSet() calls below.
            if (mTableDesignManager == null || mResetTableDesignManager)
            {
                // Unregisters from the old instance so events from it no longer reach this grid.
                if (mTableDesignManager != null)
                {
                    mTableDesignManager.unregisterEventListener(EventTypes.STATE_CHANGED, this);
                }
                // Each time the table design manager gets a new instance we have to unregister with this one:
                IModuleManager lModuleManager = (IModuleManager)ModelItem.DataProvider.CrQueryView.QueryView.getModuleManager();
                // The module manager is cast from the query view's module manager, which assumes
                // it has that type.
                mTableDesignManager = lModuleManager.getTableDesignManager();

                // We register for changes with the new table design manager instance:
                mTableDesignManager.registerEventListener(EventTypes.STATE_CHANGED, this);
                // The reset flag is cleared only after the new manager is in place and registered.
                mResetTableDesignManager = false;
            }

            // set new lines count at pivot table manager
            if (IsNewLinesEnabled && mTableDesignManager != null)
            {
                // Column width computation is turned off and the count written back before the
                // matrix is fetched.
                IPivotTableSettings lPivotTableSettings = GetPivotTableSettings();
                if (lPivotTableSettings != null)
                {
                    lPivotTableSettings.setIsComputeColWidthsEnabled(false);
                    lPivotTableSettings.setNewLinesCount(mNoOfNewLines);
                    mTableDesignManager.getQueryView().createPivotTableManager().setSettings(lPivotTableSettings);
                }
                ITableDesignMatrix lTableDesignMatrix = mTableDesignManager.getMatrix();
                // Table design operations are checked only when there are any and the check flag
                // is still set; the flag is cleared at the end of this method, so only the first
                // initialization checks them.
                bool checkTableDesignOperations =
                    !mTableDesignManager.getOperations().isEmpty() // do nothing for no TD ops.
                    && _checkTdOpsForNewLineCrosstabs;

                /*
                 * checking of new line crosstabs for scaling factor representations. This is a workaround 
                 * for the BICS representation of new line crosstabs which does not create scaling factor 
                 * cells if the whole cell area is new lines. (DEFECT_NEWLINE_CROSSTAB_NO_SCALINGFCACTOR_BEFORE_MODELLING_SNAPSHOT_951)
                 */
                try
                {
                    // Any exception from the scaling factor check is logged at verbose level and
                    // swallowed, so initialization goes on.
                    CheckForScalingFactorsInNewLineCrosstabs(lTableDesignMatrix, checkTableDesignOperations);
                }
                catch (Exception exception)
                {
                    CoLogger.Write("Exception thrown while checking scaling factors for newlines:" + exception.Message, CoLogger.Severity.Verbose);
                }
            }

            // set table manager
            SetPivotTableSettings(lScalingFactors, lRepetitionTexts, lRepetitionTitles);

            // Fetched after SetPivotTableSettings so that the matrix is built with the settings
            // just written.
            mMatrix = GetGridMatrix();
            if (mMatrix != null)
            {
                // A null matrix is kept as is; later calls that dereference mMatrix then fail.
                mMatrix.initMatrix();
            }

            // no new lines in hierarchy
            if (mNewLines != null && !mNewNewLinesActive)
            {
                // If the helper's count differs from the grid's, the helper's value wins: it is
                // pushed to the settings, the callback is removed when it is zero, and the matrix
                // is fetched again.
                if (mNoOfNewLines != mNewLines.NumberOfNewLines)
                {
                    IPivotTableSettings lPivotTableSettings = GetPivotTableSettings();
                    if (lPivotTableSettings != null)
                    {
                        mNoOfNewLines = mNewLines.NumberOfNewLines;
                        lPivotTableSettings.setNewLinesCount(mNoOfNewLines);
                        if (mNoOfNewLines == 0)
                        {
                            lPivotTableSettings.setInteractiveMatrixCallback(null);
                        }
                        mMatrix = GetGridMatrix();
                    }
                }

                // With new lines in effect, the helper gets the current matrix before it rebuilds
                // its characteristic-to-column map and processes its cells.
                if (mNoOfNewLines > 0)
                {
                    mNewLines.Matrix = mMatrix;
                    mNewLines.RebuildCharacteristicToColumnMap();
                    mNewLines.ProcessNewLineCells();
                }
            }

            // reset CharRangeDic
            mCharRangeDic = null;
            // Nulling the range caches makes the next GetCharacteristicRange or GetDataDropRange
            // rebuild them against this matrix.
            mAttrRangeDic = null;
            mDataDropRange = null;

            // Rows and columns are each refreshed from the current Settings to set the
            // scaling-unit header flags.
            CrAxisDynamicAttributesInfo lRowsAttsInfo = new CrAxisDynamicAttributesInfo(Axis.ROWS, Settings);
            lRowsAttsInfo.refresh();
            mHasScalingUnitsInRowHeader = lRowsAttsInfo.HasScalingUnitInHeader;
            CoLogger.Write("HasScalingUnitsInRowHeader: " + mHasScalingUnitsInRowHeader, CoLogger.Severity.Verbose);

            CrAxisDynamicAttributesInfo lColsAttsInfo = new CrAxisDynamicAttributesInfo(Axis.COLUMNS, Settings);
            lColsAttsInfo.refresh();
            mHasScalingUnitsInColHeader = lColsAttsInfo.HasScalingUnitInHeader;
            CoLogger.Write("HasScalingUnitsInColHeader: " + mHasScalingUnitsInColHeader, CoLogger.Severity.Verbose);

            // Requested-index caps are cleared, so counts report the full matrix until a consumer
            // sets them again.
            mMaxRequestedIndexRows = -1;
            mMaxRequestedIndexColumns = -1;

            // Cell fetches are timed only when info logging is on for the default category and the
            // resolution is positive.
            mVerboseLog = TraceLog.IsLogEnabled(AoPluginLogCategory.Default, LogLevel.Info) && mPerformanceLineResolution > 0;

            // Clears the one-shot flag, so later initializations skip the table design operation
            // check.
            _checkTdOpsForNewLineCrosstabs = false;
        }
        /// <summary>
        /// Null when any link in the chain is missing.
        /// </summary>
        private IPivotTableSettings GetPivotTableSettings()
        {
            return mTableDesignManager?.getQueryView()?.createPivotTableManager()?.getSettings();
        }

        /// <summary>
        /// This method checks whether the current table design operations could influence the representation of scaling factor cells in 
        /// new line only crosstabs. This is a workaround. In the best case this method will be obsolet due to some modifications within BICS. 
        /// (DEFECT_NEWLINE_CROSSTAB_NO_SCALINGFCACTOR_BEFORE_MODELLING_SNAPSHOT_951)
        /// </summary>
        /// <param name="tableDesignMatrix">the current TDM</param>
        private void CheckForScalingFactorsInNewLineCrosstabs(ITableDesignMatrix tableDesignMatrix, bool checkTableDesignOperations)
        {
            // A null matrix is logged and skipped.
            if (tableDesignMatrix == null)
            {
                CoLogger.Write("TableDesignMatrix is null in CheckForScalingFactorsInNewLineCrosstabs", CoLogger.Severity.Verbose);
                return;
            }

            // Acts only in new-new-lines mode with scaling factors set in mSettings and a crosstab
            // made only of fixed rows; mSettings must not be null here.
            if (!NewNewLinesActive || !mSettings.HasScalingFactors || !CrosstabConsistsOfNewLinesOnly(tableDesignMatrix))
            {
                return;
            }

            try
            {
                // Records each operation's active flag, deactivates them all, builds the new line
                // grid headers, and restores the recorded flags in the finally block.
                if (checkTableDesignOperations)
                {
                    // save current TD operation active flag
                    SetUpTdOperationActiveStatusCache();
                    UpdateTdOperationsActiveStatusCache();

                    DisableTableDesignOperations();
                }


                INewLineGrid lINewLineGrid = ModelItem?.NewLineGrid;
                if (lINewLineGrid != null)
                {
                    CreateDummyDataEntryTuple(tableDesignMatrix, lINewLineGrid);
                }
            }
            finally
            {
                // Restoring depends on the cache having been created, so a failure before setup
                // leaves operation flags untouched.
                if (checkTableDesignOperations && _tdOpsActiveStatusCache != null)
                {
                    EnableTableDesignOperations();
                    CleanUpTdOperationsActiveStatusCache();
                }
            }
        }

        /// <summary>
        /// Records the active flag of every table design operation under its id;
        /// SetUpTdOperationActiveStatusCache must run first.
        /// </summary>
        private void UpdateTdOperationsActiveStatusCache()
        {
            Iterator lTableDesignOperationsIterator = mTableDesignManager.getOperations().iterator();
            while (lTableDesignOperationsIterator.hasNext())
            {
                object o = lTableDesignOperationsIterator.next();
                ITableDesignOperation lTableDesignOperation = o as ITableDesignOperation;
                if (lTableDesignOperation != null)
                {
                    // Uses Add, so a duplicate operation id throws before any operation is
                    // disabled.
                    _tdOpsActiveStatusCache.Add(lTableDesignOperation.getId(),
                        lTableDesignOperation.isActive());
                }
            }
        }

        /// <summary>
        /// Empties and drops the cache; the flags must have been restored from it before this.
        /// </summary>
        private void CleanUpTdOperationsActiveStatusCache()
        {
            _tdOpsActiveStatusCache.Clear();
            _tdOpsActiveStatusCache = null;
        }

        /// <summary>
        /// A fresh cache per check, so recorded flags never carry over between checks.
        /// </summary>
        private void SetUpTdOperationActiveStatusCache()
        {
            _tdOpsActiveStatusCache = new Dictionary<string, bool>();
        }

        /// <summary>
        /// Deactivates each operation that is currently active; inactive ones are left as they are.
        /// </summary>
        private void DisableTableDesignOperations()
        {
            Iterator lTableDesignOperationsIterator = mTableDesignManager.getOperations().iterator();
            while (lTableDesignOperationsIterator.hasNext())
            {
                ITableDesignOperation lTableDesignOperation = lTableDesignOperationsIterator.next() as ITableDesignOperation;
                if (lTableDesignOperation != null && lTableDesignOperation.isActive())
                {
                    lTableDesignOperation.setActive(false);
                }
            }
        }

        /// <summary>
        /// Resets each operation found in the cache to its recorded flag; operations whose id is
        /// absent keep their current state.
        /// </summary>
        private void EnableTableDesignOperations()
        {
            Iterator lTableDesignOperationsIterator = mTableDesignManager.getOperations().iterator();
            while (lTableDesignOperationsIterator.hasNext())
            {
                ITableDesignOperation lTableDesignOperation = lTableDesignOperationsIterator.next() as ITableDesignOperation;
                if (lTableDesignOperation != null)
                {
                    bool isActive;
                    if (_tdOpsActiveStatusCache?.Count > 0 && _tdOpsActiveStatusCache.TryGetValue(lTableDesignOperation.getId(), out isActive))
                    {
                        lTableDesignOperation.setActive(isActive);
                    }
                }
            }
        }

        /// <summary>
        /// True when every row of the table design matrix is a fixed row, that is, the crosstab has
        /// no result rows; false for a null matrix.
        /// </summary>
        private bool CrosstabConsistsOfNewLinesOnly(ITableDesignMatrix tableDesignMatrix)
        {
            if (tableDesignMatrix == null)
            {
                return false;
            }

            return (tableDesignMatrix.getFixedRowsCount() == tableDesignMatrix.getRowCount());
        }

        /// <summary>
        /// Lets the new line grid build its headers from the table design matrix, and logs when it
        /// still has no dummy data entry tuple.
        /// </summary>
        private void CreateDummyDataEntryTuple(ITableDesignMatrix tableDesignMatrix, INewLineGrid newLineGrid)
        {
            if (tableDesignMatrix != null && newLineGrid != null)
            {
                newLineGrid.createHeaders(tableDesignMatrix);

                if (newLineGrid.getDummyDataEntryTuple() == null)
                {
                    CoLogger.Write("CrGrid2: NNL active and getDummyDataEntryTuple() returned null", CoLogger.Severity.Information);
                }
            }
        }

        #endregion Helper Methods

        //------------------
        //new line functions
        //------------------
        public bool IsNewLinesEnabled
        {
            // Requires a model item with a data provider; the outside switch can only turn new
            // lines off.
            get { return mModelItem.DataProvider.AreNewLinesEnabled && !mAxisSharingDisableNewLines; }
        }

        /// <summary>
        /// A positive count implies that InitMatrixInternal has created mNewLines.
        /// </summary>
        public void ProcessNewLineCells()
        {
            if (mNoOfNewLines > 0)
            {
                mNewLines.ProcessNewLineCells();
            }
        }

        /// <summary>
        /// Builds a data cell only for DATA pivot cells and returns null for any other type.
        /// </summary>
        private CrDataCell2 CreateDataCell(int iRow, int iColumn, int iOffset)
        {
            IPivotCell pivotCell = GetPivotCell(iColumn, (iRow - iOffset));
            CrDataCell2 nextCell = null;
            if (pivotCell != null)
            {
                if (pivotCell.getPivotCellType() == PivotCellType.DATA)
                {
                    nextCell = CrDataCell2.CreateDataCell(this, pivotCell);
                    nextCell.SetIsVirtual(pivotCell.isVirtual());
                    nextCell.GridColumn = iColumn;
                    nextCell.GridRow = iRow;
                }
                // nextCell can be null if KF is excluded at Row/Col Defintion of Query Designer
                // (e.g. EXCMEA("Key Figure","Planning Unit (source)") as both leads to exclusion of KF).
                // In this case the GetRsDataCell() call returns null, and the next QVDataCell() again would throw the exception thrown in Bug INC0457949_1487838_2014.                
                if (nextCell != null && nextCell.RsDataCell is null && !nextCell.IsOnVirtualLine)
                {
                    // Finds the result set column tuple for this grid column, so the data cell can
                    // be read from the query view.
                    IRsAxis lBicsRsColumnsAxis = GetTableDesignManager().getQueryView().getResultSet().getColumnsAxis();
                    // Grid columns start after the fixed ones. Example: with 3 fixed columns, grid
                    // column 5 maps to tuple 2.
                    int lRsTupleIndex = iColumn - getFixedColumnsCount();
                    IRsAxisTuple lRsCurrentColumnTuple = lBicsRsColumnsAxis.getTuple(lRsTupleIndex);

                    // read GridDataCell BiCS version
                    nextCell.QvDataCell = CrDataCell2.GetQvDataCell(pivotCell, lRsCurrentColumnTuple);
                }
            }
            return nextCell;
        }

        /// <summary>
        /// Fill data cell positioned at row iRow + iOffset. Rows below the (possibly capped) row
        /// count get no input; for rows past it, input depends on the new line column check.
        /// Example: with 20 rows, row 22 is checked.
        /// </summary>
        private CrDataCell2 CreateEmptyDataCell(int iRow, int iColumn, int iOffset)
        {
            var nextCell = CrDataCell2.CreateEmptyDataCell(this);
            nextCell.SetIsVirtual(false);
            nextCell.GridColumn = iColumn;
            nextCell.GridRow = iRow + iOffset;

            int lOriginalRowsCount = getRowsCount();
            if (iRow < lOriginalRowsCount)
            {
                return nextCell;
            }

            nextCell.HasDataInputContent = IsNewLineColumnInputEnabled(iColumn);
            return nextCell;
        }

        /// <summary>
        /// Returns false on the first missing piece: negative column, older new-line mode, no grid,
        /// no headers, a column past the header list, or a null header.
        /// </summary>
        private bool IsNewLineColumnInputEnabled(int iColumn)
        {
            if (iColumn < 0) { return false; }
            if (!mNewNewLinesActive) { return false; }
            if (mModelItem == null || mModelItem.Grid == null) { return false; }
            var lINewLineGrid = mModelItem.NewLineGrid;
            if (lINewLineGrid == null || lINewLineGrid.getHeaders() == null) { return false; }
            if (lINewLineGrid.getHeaders().size() <= iColumn) { return false; }
            var lIDataGridHeader = lINewLineGrid.getHeader(iColumn);
            if (lIDataGridHeader == null) { return false; }

            // Uses the fixed column count of the model item's grid, not this grid's matrix.
            int lFixedColumnsCount = mModelItem.Grid.getFixedColumnsCount();

            IQvCharacteristic lIQvCharacteristic = lIDataGridHeader.getCharacteristic();
            bool lCaptionColumnCheck = true;
            // Fixed columns whose header has no characteristic are caption columns and never
            // editable.
            if (lIQvCharacteristic == null && iColumn < lFixedColumnsCount) // DSP captions can have null charachteristics and should not be editable
            {
                lCaptionColumnCheck = false;
            }

            // Both operands are evaluated; input needs an input-enabled header and a passed
            // caption check.
            return lIDataGridHeader.isInputEnabled() & lCaptionColumnCheck;
        }

        /// <summary>
        /// Fill cell for a fixed column; only new line rows may accept input, and the new line flag
        /// is copied onto the cell.
        /// </summary>
        private ICrTupleElementCell createEmptyTupleElementCell(int iRow, int iColumn, int iOffset)
        {
            ICrTupleElementCell emptyTupleElementCell = CrTupleElementCell2.CreateEmptyTupleElementCell(this);
            emptyTupleElementCell.SetIsVirtual(false);
            emptyTupleElementCell.GridColumn = iColumn;
            emptyTupleElementCell.GridRow = iRow + iOffset;

            bool lNewLink = IsNewLine(iRow);
            if (lNewLink)
            {
                emptyTupleElementCell.HasDataInputContent = IsNewLineColumnInputEnabled(iColumn);
            }
            else
            {
                emptyTupleElementCell.HasDataInputContent = false;
            }

            emptyTupleElementCell.IsNewLineCell = lNewLink;

            return emptyTupleElementCell;
        }

        /// <summary>
        /// Reads the virtual flag of the table design line; a missing manager, matrix or line is
        /// logged and gives false.
        /// </summary>
        public bool IsVirtualLine(TdAxis iLineType, int iIndex)
        {
            if (GetTableDesignManager() == null)
            {
                CoLogger.Write("Aborting CrGrid2.IsVirtualLine. TableDesignManager is null.", CoLogger.Severity.Information);
                return false;
            }

            ITableDesignMatrix matrix = GetTableDesignManager().getMatrix();
            if (matrix == null)
            {
                CoLogger.Write("Aborting CrGrid2.IsVirtualLine. TableDesignMatrix is null.", CoLogger.Severity.Information);
                return false;
            }

            ITableDesignLine lineForProperties = matrix.getLine(iLineType, iIndex);
            if (lineForProperties == null)
            {
                CoLogger.Write("Aborting CrGrid2.IsVirtualLine. TableDesignLine is null.", CoLogger.Severity.Information);
                return false;
            }

            return lineForProperties.isVirtual();
        }

        /// <summary>
        /// Old mode: the last mNoOfNewLines rows of the matrix are new lines. Example: 20 rows and
        /// 5 new lines give rows over 14, so 15 to 19. New mode: only rows 20 and up. Requires
        /// mMatrix.
        /// </summary>
        public bool IsNewLine(int iRowIndex)
        {
            if (mNewNewLinesActive)
            {
                return iRowIndex > (mMatrix.getRowCount()) - 1;
            }
            return (iRowIndex > (mMatrix.getRowCount() - 1) - mNoOfNewLines);
        }

        #endregion Public methods

        #region Implementation of ICrMatrix, ICrDim, ICrPropertyGrid, ICrGrid

        /// <summary>
        /// Matrix column count capped at the requested index + 1. Example: 40 columns with a cap of
        /// 9 give 10; without a matrix, 0.
        /// </summary>
        public int getColumnsCount()
        {
            if (mMatrix != null)
            {
                return Math.Min(mMatrix.getColumnCount(), (mMaxRequestedIndexColumns >= 0 ? mMaxRequestedIndexColumns + 1 : mMatrix.getColumnCount()));
            }

            return 0;
        }

        /// <summary>
        /// Uncapped matrix counts, used by getCell when the item is part of a grid container.
        /// </summary>
        public int getMatrixColumnsCount()
        {
            return mMatrix?.getColumnCount() ?? 0;
        }

        public int getMatrixRowsCount()
        {
            return mMatrix?.getRowCount() ?? 0;
        }

        /// <summary>
        /// The grid keeps its cells, not line objects, so it has no row or column line to hand out.
        /// </summary>
        public ICrLine getRow(int row)
        {
            // Always null, as the summary above states.
            return null;
        }

        public ICrLine getColumn(int col)
        {
            return null;
        }

        public string _Debug
        {
            get { return GetDebugString(); }
        }

        /// <summary>
        /// Key, capped row count and capped column count, for debugging display.
        /// </summary>
        public string GetDebugString()
        {
            return string.Format("Grid {0}: {1} rows, {2} columns", mModelItem?.Key, getRowsCount(), getColumnsCount());
        }

        /// <summary>
        /// Capped the same way as getColumnsCount, with mMaxRequestedIndexRows.
        /// </summary>
        public int getRowsCount()
        {
            if (mMatrix != null)
            {
                return Math.Min(mMatrix.getRowCount(), (mMaxRequestedIndexRows >= 0 ? mMaxRequestedIndexRows + 1 : mMatrix.getRowCount()));
            }

            return 0;
        }

        public int MaxRequestedIndexColumns
        {
            get { return mMaxRequestedIndexColumns; }
            set { mMaxRequestedIndexColumns = value; }
        }

        public int MaxRequestedIndexRows
        {
            get { return mMaxRequestedIndexRows; }
            set { mMaxRequestedIndexRows = value; }
        }


        /// <summary>
        /// Builds the range caches on first use after an initialization; an unknown characteristic
        /// gives null.
        /// </summary>
        public CrRange GetCharacteristicRange(CrQvCharacteristic iChar)
        {
            CrRange lRange = null;

            FillCharRangeDictionaries();

            mCharRangeDic.TryGetValue(iChar, out lRange);

            return lRange;
        }

        public CrRange GetAttributeRange(CrQvAttribute iAttr)
        {
            // Not Yet Supported
            return null;
        }

        /// <summary>
        /// Also triggers the lazy build, since the drop range is computed together with the
        /// characteristic ranges.
        /// </summary>
        public CrRange GetDataDropRange()
        {
            FillCharRangeDictionaries();

            return mDataDropRange;
        }

        /// <summary>
        /// Rebuilds only when the cache was nulled. Row-axis ranges come from the title states
        /// across the last fixed row, and column-axis ranges from the states down the first data
        /// column. The drop range follows, shrunk by one when the last title state of an axis is a
        /// scaling factor.
        /// </summary>
        private void FillCharRangeDictionaries()
        {
            if (mCharRangeDic == null)
            {
                mCharRangeDic = new Dictionary<CrQvCharacteristic, CrRange>();
                mAttrRangeDic = new Dictionary<CrQvAttribute, CrRange>();

                int lFirstIndex;
                int lLastIndex;

                // Row ranges run from the last fixed row to the last row. Example: 2 fixed rows
                // and 30 rows give 1 to 29.
                lFirstIndex = (getFixedRowsCount() > 0) ? getFixedRowsCount() - 1 : 0;
                lLastIndex = getRowsCount() - 1;

                // One slot per fixed column, read from the last fixed row of the matrix; slots
                // stay null when no cell is made.
                CrTitleState[] lRowWithAnchors = new CrTitleState[mMatrix.getFixedColumnsCount()];
                for (int i = 0; i < mMatrix.getFixedColumnsCount(); i++)
                {
                    int lRowIndex = (mMatrix.getFixedRowsCount() > 0) ? mMatrix.getFixedRowsCount() - 1 : 0;
                    ICrHeaderCell lGridCell = CreateRowHeaderCell(lRowIndex, i, 0);

                    if (lGridCell != null)
                    {
                        lRowWithAnchors[i] = lGridCell.TitleState;
                    }
                }

                // The return value is ignored; the call matters because it writes block and
                // subtype indices into the states in place.
                DefineBlockIndices(lRowWithAnchors);

                foreach (CrTitleState lState in lRowWithAnchors)
                {
                    if (lState != null)
                    {
                        FillCharRangesFromTitleState(lState, lFirstIndex, lLastIndex, true);
                    }
                }

                // Column ranges run from the last fixed column to the last (capped) column.
                lFirstIndex = (getFixedColumnsCount() > 0) ? getFixedColumnsCount() - 1 : 0;
                lLastIndex = getColumnsCount() - 1;

                // One slot per fixed row, read at the first column past the fixed columns.
                CrTitleState[] lColWithAnchors = new CrTitleState[mMatrix.getFixedRowsCount()];
                for (int i = 0; i < mMatrix.getFixedRowsCount(); i++)
                {
                    ICrHeaderCell lGridCell = CreateRowHeaderCell(i, mMatrix.getFixedColumnsCount(), 0);
                    if (lGridCell != null)
                    {
                        lColWithAnchors[i] = lGridCell.TitleState;
                    }
                }

                DefineBlockIndices(lColWithAnchors);

                foreach (CrTitleState lState in lColWithAnchors)
                {
                    if (lState != null)
                    {
                        FillCharRangesFromTitleState(lState, lFirstIndex, lLastIndex, false);
                    }
                }

                // Dependent items start the drop range at column 0 and take its width from the
                // uncapped matrix. Example: 12 matrix columns with 2 fixed give an end column of
                // 12 - 2 - 1 = 9.
                if (ModelItem.IsDependent)
                {
                    mDataDropRange = new CrRange(
                        0,
                        getFixedRowsCount(),
                        getMatrixColumnsCount() - getFixedColumnsCount() - 1,
                        getRowsCount() - 1
                    );
                }
                else
                {
                    mDataDropRange = new CrRange(
                        getFixedColumnsCount(),
                        getFixedRowsCount(),
                        getColumnsCount() - 1,
                        getRowsCount() - 1
                    );
                }

                // A scaling factor in the last fixed column pulls the range's end column in by
                // one, and a scaling factor in the last fixed row pulls its end row in by one.
                if (lRowWithAnchors.Length > 0)
                {
                    CrTitleState lLastColumnState = lRowWithAnchors[lRowWithAnchors.Length - 1];
                    if (lLastColumnState != null)
                    {
                        if (lLastColumnState.getTitleStateType().isScalingFactor())
                        {
                            mDataDropRange.PX--;
                        }
                    }
                }

                if (lColWithAnchors.Length > 0)
                {
                    CrTitleState lLastRowState = lColWithAnchors[lColWithAnchors.Length - 1];
                    if (lLastRowState != null)
                    {
                        if (lLastRowState.getTitleStateType().isScalingFactor())
                        {
                            mDataDropRange.PY--;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Acts only on the first state of its type. Characteristic ranges come from block indices,
        /// and only the first range per characteristic is kept. Presentation-attribute ranges come
        /// from subtype indices and are stored in mAttrRangeDic.
        /// </summary>
        private void FillCharRangesFromTitleState(CrTitleState lState, int iFirstIndex, int iLastIndex, bool iIsRow)
        {
            CrTitleStateType lType = null;

            if (lState.isFirstElementOfType())
            {
                lType = lState.getTitleStateType();
                if (lState.isFirstElementOfBlock() && !lType.isScalingFactor())
                {
                    CrQvCharacteristic lCharacteristic = ModelItem.DataProvider.CrQueryView.GetCharacteristic(lState.getCharacteristic());

                    CrRange lRange = null;

                    // For a row axis the block indices are columns and the fixed-to-last indices
                    // are rows; for a column axis the roles are swapped.
                    if (iIsRow)
                    {
                        lRange = new CrRange(
                                lState.getBlockStartIndex(),
                                iFirstIndex,
                                lState.getBlockEndIndex(),
                                iLastIndex
                            );
                    }
                    else
                    {
                        lRange = new CrRange(
                                iFirstIndex,
                                lState.getBlockStartIndex(),
                                iLastIndex,
                                lState.getBlockEndIndex()
                            );
                    }

                    if (lCharacteristic != null && !mCharRangeDic.ContainsKey(lCharacteristic))
                    {
                        mCharRangeDic.Add(lCharacteristic, lRange);
                    }
                }
                // Attribute presentation states get their own range over their subtype span, first
                // one per attribute kept.
                if (lType.isPresentation() && lType.isAttribute())
                {
                    CrQvAttribute lAttribute = (CrQvAttribute)ModelItem.DataProvider.CrQueryView.GetBicsWrapper(lState.getAttribute());

                    CrRange lRange = null;

                    if (iIsRow)
                    {
                        lRange = new CrRange(
                                lState.getSubTypeStartIndex(),
                                iFirstIndex,
                                lState.getSubTypeEndIndex(),
                                iLastIndex
                            );
                    }
                    else
                    {
                        lRange = new CrRange(
                                iFirstIndex,
                                lState.getSubTypeStartIndex(),
                                iLastIndex,
                                lState.getSubTypeEndIndex()
                            );
                    }

                    if (!mAttrRangeDic.ContainsKey(lAttribute))
                    {
                        mAttrRangeDic.Add(lAttribute, lRange);
                    }
                }
            }
        }

        /// <summary>
        /// Drops null and anchor states, so indices refer to positions in the filtered list. Each
        /// first-of-type state opens a subtype span and ends the immediately preceding state's span
        /// at j - 1, and blocks are handled the same way. Example: two states that each start a
        /// type and a block get spans 0..0 and 1..1.
        /// </summary>
        private CrTitleState[] DefineBlockIndices(CrTitleState[] withAnchors)
        {
            List lTitleStates = new ArrayList();

            CrTitleState lCurrentState = null;
            CrTitleState lPreviousState = null;

            for (int i = 0; i < withAnchors.Length; i++)
            {
                if (withAnchors[i] != null)
                {
                    CrTitleStateType type = withAnchors[i].getTitleStateType();
                    if (type != null && !type.isAnchor())
                    {
                        lTitleStates.add(withAnchors[i]);
                    }
                }
            }

            int j;
            for (j = 0; j < lTitleStates.size(); j++)
            {
                lCurrentState = (CrTitleState)lTitleStates.get(j);
                if (lCurrentState.isFirstElementOfType())
                {
                    lCurrentState.setSubTypeStartIndex(j);
                    if (lPreviousState != null)
                    {
                        lPreviousState.setSubTypeEndIndex(j - 1);
                    }
                    if (lCurrentState.isFirstElementOfBlock())
                    {
                        lCurrentState.setBlockStartIndex(j);
                        if (lPreviousState != null)
                        {
                            lPreviousState.setBlockEndIndex(j - 1);
                        }
                    }
                }
                lPreviousState = lCurrentState;
            }
            // The last state's subtype and block spans end at the last filtered index.
            if (lPreviousState != null)
            {
                lPreviousState.setSubTypeEndIndex(lTitleStates.size() - 1);
                lPreviousState.setBlockEndIndex(lTitleStates.size() - 1);
            }

            return (CrTitleState[])lTitleStates.toArray(new CrTitleState[0]);
        }

        /// <summary>
        /// Valid only when the operation is non-null, active and ranged over both areas or the last
        /// area.
        /// </summary>
        private bool IsStyleOperationValidForNonHeaderCell(ITableDesignOperationPoint iStyleOperation)
        {
            if (iStyleOperation == null)
            {
                return false;
            }

            if (!iStyleOperation.isActive())
            {
                return false;
            }

            if (iStyleOperation.hasRange())
            {
                if ((iStyleOperation.getRangeArea() == TdSeperatedArea.BOTH_AREAS)
                    || iStyleOperation.getRangeArea() == TdSeperatedArea.LAST_AREA)
                {
                    return true;
                }
            }

            return false;
        }

        //--------------
        // ICrDim members
        //--------------

        /// <summary>
        ///
        /// Gets the ICrCell for the indicated coordinates.
        ///
        /// </summary>
        /// <param name="col">the column index.</param>
        /// <param name="row">the row index.</param>
        /// <returns>
        ///
        /// the ICrCell as grid cell in FED.<br>
        ///
        /// </returns>
        public ICrGridCell getCell(int col, int row)
        {
            // restrict return of cell with coords out of config sizes
            if (mModelItem.IsPartOfGridContainer)
            {
                // Cells in a grid container are bounded by the uncapped matrix size; other grids
                // are bounded by the requested-index caps, and anything past them gives null.
                if (col >= getMatrixColumnsCount()) { return null; }
            }
            else
            {
                if (col >= getColumnsCount()) { return null; }
            }

            if (mModelItem.IsPartOfGridContainer)
            {
                if (row >= getMatrixRowsCount()) { return null; }
            }
            else
            {
                if (row >= getRowsCount()) { return null; }
            }

            // Quadrants: fixed rows with fixed columns give title cells, fixed rows alone give
            // column headers, fixed columns alone give row headers, and the rest give data cells.
            if (row < getFixedRowsCount())
            {
                if (col < getFixedColumnsCount())
                {
                    return CreateTitleCell(row, col, 0);
                }
                else
                {
                    return CreateColumnHeaderCell(row, col, 0);
                }
            }
            else
            {
                if (col < getFixedColumnsCount())
                {
                    return CreateRowHeaderCell(row, col, 0);
                }
                else
                {
                    if (mMatrix != null)
                    {
                        return CreateDataCell(row, col, 0);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Same quadrants with the fixed-row boundary moved down by iOffset and the pivot row read
        /// at row - iOffset, without bounds checks. Example: 3 fixed rows and an offset of 2 make
        /// rows 0 to 4 header rows, and row 4 reads pivot row 2.
        /// </summary>
        public ICrGridCell getShiftedCell(int col, int row, int iOffset)
        {
            if (row < getFixedRowsCount() + iOffset)
            {
                if (col < getFixedColumnsCount())
                {
                    return CreateTitleCell(row, col, iOffset);
                }
                else
                {
                    return CreateColumnHeaderCell(row, col, iOffset);
                }
            }
            else
            {
                if (col < getFixedColumnsCount())
                {
                    return CreateRowHeaderCell(row, col, iOffset);
                }
                else
                {
                    if (mMatrix != null)
                    {
                        return CreateDataCell(row, col, iOffset);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Fill cells are empty: fixed columns give tuple element cells and the rest give data
        /// cells.
        /// </summary>
        public ICrGridCell CreateFillCell(int col, int row, int iOffset)
        {

            if (col < getFixedColumnsCount())
            {
                return createEmptyTupleElementCell(row, col, iOffset);
            }
            else
            {
                return CreateEmptyDataCell(row, col, iOffset);
            }
        }

        /// <summary>
        /// Returns a row extent only when the table design line's extent property was modified;
        /// missing parts are logged and give null.
        /// </summary>
        public int? getRowExtent(int row)
        {
            if (mTableDesignManager != null)
            {
                ITableDesignMatrix lMatrix = mTableDesignManager.getMatrix();
                if (lMatrix == null)
                {
                    CoLogger.Write("Aborting CrGrid2.getRowExtent. TableDesignMatrix is null.", CoLogger.Severity.Information);
                    return null;
                }

                ITableDesignLine lLine = lMatrix.getLine(TdAxis.ROWS, row);
                if (lLine == null)
                {
                    CoLogger.Write("Aborting CrGrid2.getRowExtent. TableDesignLine is null.", CoLogger.Severity.Information);
                    return null;
                }

                ITableDesignProperty lProp = lLine.getLineExtentProperties();
                if (lProp != null && lProp.isModified())
                {
                    // The property value is a boxed Java Integer and is unboxed here.
                    return (int?)((java.lang.Integer)lProp.getValue()).intValue();
                }
            }
            else
            {
                CoLogger.Write("Aborting CrGrid2.getRowExtent. TableDesignManager is null.", CoLogger.Severity.Information);
            }

            return null;
        }

        /// <summary>
        /// Same as getRowExtent for a column line.
        /// </summary>
        public int? getColumnExtent(int col)
        {
            if (mTableDesignManager != null)
            {
                ITableDesignMatrix lMatrix = mTableDesignManager.getMatrix();
                if (lMatrix == null)
                {
                    CoLogger.Write("Aborting CrGrid2.getColumnExtent. TableDesignMatrix is null.", CoLogger.Severity.Information);
                    return null;
                }

                ITableDesignLine lLine = lMatrix.getLine(TdAxis.COLUMNS, col);
                if (lLine == null)
                {
                    CoLogger.Write("Aborting CrGrid2.getColumnExtent. TableDesignMatrix is null.", CoLogger.Severity.Information);
                    return null;
                }

                var lProp = lLine.getLineExtentProperties();

                if (lProp != null && lProp.isModified())
                {
                    return (int?)((java.lang.Integer)lProp.getValue()).intValue();
                }
            }
            else
            {
                CoLogger.Write("Aborting CrGrid2.getColumnExtent. TableDesignManager is null.", CoLogger.Severity.Information);
            }

            return null;
        }

        /// <summary>
        ///
        /// Get the grids MxGridDimension.getFixedRows.
        ///
        /// </summary>
        /// <returns>
        ///
        /// fixed rows count
        ///
        /// </returns>
        public int getFixedRowsCount()
        {
            if (mMatrix != null)
            {
                return mMatrix.getFixedRowsCount();
            }

            return 0;
        }

        /// <summary>
        ///
        /// Get the grids MxGridDimension.getFixedColumnCount.
        ///
        /// </summary>
        /// <returns>
        ///
        /// fixed columns count
        ///
        /// </returns>
        public int getFixedColumnsCount()
        {
            if (mMatrix != null)
            {
                return mMatrix.getFixedColumnsCount();
            }

            return 0;
        }

        public ITableDesignManager GetTableDesignManager()
        {
            return mTableDesignManager;
        }

        /// <summary>
        /// Collects the style names of the style manager; each style is cast to ITdCellStyle and
        /// then to ITdStyleIdentifiable to read its id.
        /// </summary>
        public List<string> GetTableDesignStyleNames()
        {
            List<string> lNames = new List<string>();

            if (mTableDesignManager == null) { return lNames; }

            ITableDesignStyleManager t = mTableDesignManager.getStyleManager();
            if (t == null) { return lNames; }

            Iterator it = t.getStyles().iterator();
            while (it.hasNext())
            {
                TdStyleId s = ((ITdStyleIdentifiable)(it.next() as ITdCellStyle)).getStyleId();
                lNames.Add(s.getName());
            }

            return lNames;
        }

        /// <summary>
        /// With no helper or no new lines there is nothing to transfer, which counts as success.
        /// </summary>
        public bool TransferNewLinesToBics()
        {
            return (mNewLines == null || mNoOfNewLines <= 0 || mNewLines.TransferNewLinesToBics());
        }

        /// <summary>
        /// False unless the helper exists, new lines are in effect and at least one of them is
        /// valid.
        /// </summary>
        public bool AtLeastOneNewLineIsValid()
        {
            return (mNewLines != null && mNoOfNewLines > 0 && mNewLines.AtLeastOneNewLineIsValid());
        }

        /// <summary>
        /// Without a helper this counts as success; otherwise the helper's result is returned.
        /// </summary>
        public bool MarkAllNewLinesAsNotTransferedToBics()
        {
            return (mNewLines == null || mNewLines.MarkAllNewLinesAsNotTransferedToBics());
        }

        /// <summary>
        /// Returns whether a helper was there to discard its lines.
        /// </summary>
        public bool DiscardNewLines()
        {
            if (mNewLines != null)
            {
                mNewLines.DiscardNewLines();
                return true;
            }

            return false;
        }

        public ITdCellStyle GetStyleOfNonHeaderCellForSpecificColumn(int iGridColumn)
        {
            return GetStyleOfNonHeaderCellForSpecificLine(iGridColumn, TdAxis.COLUMNS, mNonHeaderCellStylesOfColumns);
        }

        public ITdCellStyle GetStyleOfNonHeaderCellForSpecificLine(int iGridRow)
        {
            return GetStyleOfNonHeaderCellForSpecificLine(iGridRow, TdAxis.ROWS, mNonHeaderCellStylesOfRows);
        }

        /// <summary>
        /// The style of the first non-header cell of a column (below the fixed rows) or of a row
        /// (right of the fixed columns), read once from the table design and kept until the grid
        /// clears its style caches.
        /// </summary>
        private ITdCellStyle GetStyleOfNonHeaderCellForSpecificLine(int iIndex, TdAxis iAxis, Dictionary<int, ITdCellStyle> cStyles)
        {
            // A cached entry, even a null one, is returned without asking the table design manager
            // again.
            ITdCellStyle style;
            if (cStyles.TryGetValue(iIndex, out style))
            {
                return style;
            }

            if (mTableDesignManager != null)
            {
                // A column is read at the first non-fixed row and a row at the first non-fixed
                // column. Example: with 2 fixed columns and 3 fixed rows, column 7 reads point (7,
                // 3).
                int column = iAxis == TdAxis.COLUMNS ? iIndex : getFixedColumnsCount();
                int row = iAxis == TdAxis.COLUMNS ? getFixedRowsCount() : iIndex;
                ITableDesignCell cell = mTableDesignManager.getAddressManager().getPoint(column, row);
                style = cell?.getStyleProperties().getValue() as ITdCellStyle;
            }

            // A null style is cached too, so a missing manager gives null for that index until the
            // next initialization clears the cache.
            cStyles[iIndex] = style;
            return style;
        }

        #endregion Implementation of ICrMatrix, ICrDim, ICrPropertyGrid, ICrGrid

        #region Functions for new lines

        /// <summary>
        /// These setters report success when there is no helper and otherwise return the helper's
        /// result.
        /// </summary>
        public bool SetNewLineCellText(int iCol, int iRow, string iText)
        {
            return (mNewLines == null || mNewLines.SetNewLineCellText(iCol, iRow, iText));
        }

        public bool SetNewLineHeaderCellPresentation(int iCol, int iRow, Presentation iPresentation)
        {
            return (mNewLines == null || mNewLines.SetNewLineHeaderCellPresentation(iCol, iRow, iPresentation));
        }

        public bool SetNewLineHeaderCellCharacteristicMember(int iCol, int iRow, IQvCharacteristicMember iCharacteristicMember)
        {
            return (mNewLines == null || mNewLines.SetNewLineHeaderCellCharacteristicMember(iCol, iRow, iCharacteristicMember));
        }

        public bool SetNewLineHeaderCellAttributeMember(int iCol, int iRow, IQvAttributeMember iAttributeMember)
        {
            return (mNewLines == null || mNewLines.SetNewLineHeaderCellAttributeMember(iCol, iRow, iAttributeMember));
        }

        /// <summary>
        /// Plan errors go to the helper only in the older new-line mode.
        /// </summary>
        public void SetNewLinePlanError(int iCol, int iRow, bool iHasInvalidValue)
        {
            if (!mNewNewLinesActive && mNewLines != null)
            {
                mNewLines.SetNewLinePlanError(iCol, iRow, iHasInvalidValue);
            }
        }
        #endregion Functions for new lines

        /// <summary>
        /// Every event from the table design manager, which only sends STATE_CHANGED as registered
        /// here, requests a redisplay of the query view.
        /// </summary>
        public void onEvent(IEvent ie)
        {
            ModelItem.DataProvider.CrQueryView.RaiseRedisplayNecessary();
        }

        /// <summary>
        /// Makes sure no calls to BICS layer are processed from MX grid due to weak implementation of MX_grid::getRows(SectionType = ALL). There are methods in IPivotTableManager interface which we could use here instead.
        /// </summary>
        private class CrCommunicationProcessor : ICommunicationProcessor
        {
            #region ICommunicationProcessor Members

            /// <summary>
            /// Commands are built locally from the factory instead of being sent through a data
            /// provider.
            /// </summary>
            public ICommandSequence createCommandSequence()
            {
                return CommandSequence.create();
            }

            public ICommand getCommand(string s)
            {
                return (ICommand)CommandFactory.createCommand(s);
            }

            public ICommand getCommandForDialog(string s)
            {
                return (ICommand)CommandFactory.createCommand(s);
            }

            #endregion ICommunicationProcessor Members

            #region ICommandProcessorIdentifier Members

            /// <summary>
            /// The processor has no name.
            /// </summary>
            public string getName()
            {
                return null;
            }

            #endregion ICommandProcessorIdentifier Members
        }
    }
}
