using BiExcelBase.utils;
using dramevel.ip.bi.pioneer.core.models;

namespace dramevel.ip.bi.pioneer.excel.models
{
    internal class EaItemGridFactory
    {
        public static EaItemGrid CreateEaItemGrid(ICrModel iParent, string iItemKey)
        {
            return new EaItemGridWithNewLines(iParent, iItemKey);
        }
    }

    /// <summary>
    /// Expand ItemGrid with optional new-lines
    /// </summary>
    internal class EaItemGridWithNewLines : EaItemGrid
    {
        private core.utils.INewLineCellInfo[][] newLineBuffer;
        private bool isFirstRedisplay = true;
        /// <summary>
        /// Set by DiscardNewLines; read through the property, which also forces a skip on the first
        /// redisplay and during the init macro.
        /// </summary>
        private bool skipNextSaveNewLinesToBuffer;
        private bool _isNewLinesCheckServiceSupportedAndActive;
        private EaNewLinesCellsUpdater _newLinesCellUpdater;

        /// <summary>
        /// Skip save of new lines to buffer
        /// </summary>
        public override bool SkipNextSaveNewLinesToBuffer
        {
            get
            {
                bool isIniting = ModelWbApplication.IsInitMacroRunning;
                //if this is the first time the AGrid is redisplayed (in order to calculate positions), skip the new lines and destroy the cache for new lines
                //also discard cache when init macro
                //happens when you open a document where the current position is not at zero
                if (this.isFirstRedisplay || isIniting)
                {
                    return true;
                }
                return skipNextSaveNewLinesToBuffer;
            }
            set
            {
                skipNextSaveNewLinesToBuffer = value;
            }
        }

        public override bool IsNewLinesCheckServiceSupportedAndActive
        {
            get
            {
                return _isNewLinesCheckServiceSupportedAndActive;
            }
        }

        public EaNewLinesCellsUpdater NewLinesCellsUpdater
        {
            get
            {
                if (_newLinesCellUpdater == null)
                {
                    _newLinesCellUpdater = new EaNewLinesCellsUpdater(this);
                }
                return _newLinesCellUpdater;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iParent">Parent model</param>
        public EaItemGridWithNewLines(ICrModel iParent, string iKey)
                    : base(iParent, iKey)
        {
            _isNewLinesCheckServiceSupportedAndActive = core.utils.CrNewLinesCheckService.IsNewLinesCheckServiceSupportedAndActive(Grid);
        }

        /// <summary>
        /// Redisplay I
        /// </summary>
        /// <param name="redisplayHelper">RedisplayHelper</param>
        public override void Redisplay(views.IEaRedisplayHelper redisplayHelper)
        {
            base.Redisplay(redisplayHelper);
            // Cleared only after the base redisplay, so buffering during that first pass is
            // skipped and stale new-line values are not kept.
            isFirstRedisplay = false;
        }

        /// <summary>
        /// Determine range of grid
        /// </summary>
        /// <param name="P">Range start cell</param>
        /// <param name="Q">Range end cell</param>
        protected override void PrepareRedraw(utils.EaCell P, utils.EaCell Q)
        {
            // Support is re-read on each redraw, since it can change after construction and
            // selects the row counting used below.
            _isNewLinesCheckServiceSupportedAndActive = core.utils.CrNewLinesCheckService.IsNewLinesCheckServiceSupportedAndActive(Grid);
            if (_isNewLinesCheckServiceSupportedAndActive)
            {
                _PrepareRedraw(P, Q);
            }
            else
            {
                base.PrepareRedraw(P, Q);
            }
        }

        private void _PrepareRedraw(utils.EaCell P, utils.EaCell Q)
        {
            core.models.grid.ICrGrid grid = Grid;

            this.FillGridSettings(grid.Settings);

            bool showNewLinesOnTop = new common.Configuration.PlanningConfiguration().ShowNewLinesOnTop.Value;

            grid.Settings.ShowNewLinesOnTop = showNewLinesOnTop;

            // invalidate the cache for up member retrieval
            this._characteristicMemberLookup = null;

            // The matrix must be built before the column count is read.
            grid.initMatrix();

            int cols = grid.getColumnsCount();

            // Rows include the configured new lines; e.g. P.Row 5, 10 data rows and 2 new lines
            // give Q.Row 16.
            Q.Row = P.Row + NumberOfRows - 1;
            Q.Col = P.Col + cols - 1;

            //Test rows. outofrange
            if (Q.Row < P.Row)
            {
                Q.Row = P.Row;
            }

            //Test cols. outofrange
            if (Q.Col < P.Col)
            {
                Q.Col = P.Col;
            }
        }

        public void SaveNewLinesToBuffer()
        {
            if (_isNewLinesCheckServiceSupportedAndActive)
            {
                // Clearing the buffer also resets the skip flag, so only one save is skipped after
                // a discard.
                if (SkipNextSaveNewLinesToBuffer || ((pioneer.core.models.CrModelApplication)pioneer.excel.main.EaSession.Instance.ActiveWbApplication).IsCurrentlyCleaning.BoolValue)
                {
                    //clean Buffer and avoid new filling
                    newLineBuffer = null;
                    skipNextSaveNewLinesToBuffer = false;
                    return;
                }

                //save the new line cell infos to the buffer
                this.newLineBuffer = EaNewLinesCellInfoExtractor.GetCellInfosAsArray(this);
            }
        }

        /// <summary>
        /// Discard current new lines without causing a change event.
        /// </summary>
        public override bool DiscardNewLines()
        {
            if (_isNewLinesCheckServiceSupportedAndActive)
            {
                newLineBuffer = null;
                skipNextSaveNewLinesToBuffer = true;
                return true;
            }
            else
            {
                return base.DiscardNewLines();
            }
        }

        public override int NumberOfRows
        {
            get
            {
                // When the check service is active the row count is grid rows plus new lines, and
                // only if new lines are enabled.
                if (_isNewLinesCheckServiceSupportedAndActive)
                {
                    return _NumberOfRows;
                }
                return base.NumberOfRows;
            }
        }

        private int _NumberOfRows
        {
            get
            {
                // initializing the number of new lines
                int newLinCount = Grid.IsNewLinesEnabled == true ? NumberOfNewLines.IntegerValue : 0;

                return this.Grid.getRowsCount() + newLinCount;
            }
        }

        public override int NumberOfVisibleRows
        {
            get
            {
                if (_isNewLinesCheckServiceSupportedAndActive)
                {
                    return _NumberOfVisibleRows;
                }
                return base.NumberOfVisibleRows;
            }
        }
        public int _NumberOfVisibleRows
        {
            get
            {
                return EaRange.Q.Row - EaRange.P.Row + 1;
            }
        }

        public bool HasNewValues()
        {
            if (!_isNewLinesCheckServiceSupportedAndActive)
            {
                if (base.DataProvider == null)
                {
                    return false;
                }
                return base.DataProvider.HasNewValues();
            }

            //if the data provider has new values, return true
            if (base.DataProvider != null && base.DataProvider.HasNewValues())
            {
                return true;
            }
            //compare all new cells to the initialized cells
            return !EaNewLinesCellInfoExtractor.NewLinesAreDisabledOrEmpty(this);
        }

        /// <summary>
        /// Get new line cell from cache
        /// </summary>
        public core.utils.INewLineCellInfo GetCachedNewLineCell(int iColumn, int iRow)
        {
            // verify
            if (newLineBuffer == null)
                return null;

            // verify and set line
            int line = iRow - NumberOfRows + Grid.NoOfNewLines;
            if (line >= newLineBuffer.Length || newLineBuffer[line] == null)
                return null;

            // verify column
            if (iColumn >= newLineBuffer[line].Length)
                return null;

            // get cell
            return newLineBuffer[line][iColumn];
        }

        protected override bool IsPasteInNewLines(utils.EaRange pastedRange)
        {
            if (_isNewLinesCheckServiceSupportedAndActive)
            {
                if (pastedRange == null)
                {
                    return false;
                }

                if (this.Grid == null)
                {
                    return false;
                }

                // The _newLinesRange includes always at least the rowheader at the bottom line (except when disabled)
                utils.EaRange newLinesRange = this.EaRange.Clone();
                if (newLinesRange != null && newLinesRange.P != null && newLinesRange.Q != null)
                {
                    // clone of this.ItemRange is used to not overwrite original Q
                    newLinesRange.P.Row = newLinesRange.Q.Row - Grid.NoOfNewLines;
                    return pastedRange.Overlaps(newLinesRange);
                }
                return false;
            }
            else
            {
                return base.IsPasteInNewLines(pastedRange);
            }
        }

        /// <summary>
        /// ProcessingStatus from Infrastructure and MemberGrid is needed for the NewLines check
        /// For the MatrixProcessingStatus every grid is capable
        /// </summary>
        public dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus GetCurrentProcessingStatus()
        {
            return ((dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.IMemberGrid)base.NewLineGrid).getCurrentProcessingStatus();
        }
    }

    public struct TargetCell
    {
        public int GridRow { get; set; }

        public int MatrixRow { get; set; }

        public bool IsResultCell { get; set; }

        public CellType CellType { get; set; }
    }
}
