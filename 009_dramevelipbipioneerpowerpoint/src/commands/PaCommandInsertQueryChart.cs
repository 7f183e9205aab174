/*
 * Commands for the presentation add-in. Two of them insert an item into the selected slide with
 * undo and redo: a query chart and a table. Each builds an item under a generated key and adds it
 * to the item manager, then remembers that key and the item's KeyPpt. Undo finds the item by that
 * key, deletes its shapes and the item, and then calls RemoveFromDeletedItems with KeyPpt. Redo
 * runs the command again with the stored key, so the new item carries the same key. When an insert
 * fails, the partly built shape and item are removed, the error is logged, a message is shown and
 * the slide context is reset. The other commands only set Enabled and VisibleInContextMenu from
 * the first selected view, and PaCommandContext adds the selected cell to the command context.
 */
using DrameVel.Cof.Interfaces.Logging;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.core.chart;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.powerpoint.contextEntries;
using dramevel.ip.bi.pioneer.powerpoint.items;
using dramevel.ip.bi.pioneer.powerpoint.main;
using dramevel.ip.bi.pioneer.powerpoint.ppt;
using dramevel.ip.bi.pioneer.powerpoint.utils;
using System;
using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.powerpoint.commands
{
    /// <summary>
    /// Base Command to insert Query Chart
    /// </summary>
    [Serializable]
    public class PaCommandInsertQueryChart : CrCommandInsertQuery
    {
        /// <summary>
        /// Icon -1; the button text is localized, with "Insert Query" as the fallback.
        /// </summary>
        protected override void Init()
        {
            Init(PaConstants.COMMAND_INSERT_QUERY_CHART, -1, CoLanguageOptions.GetLocalizedText("btn.RibbonInsertQuery", "Insert Query"));
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            // The base runs first, so the three flags set below are the ones that stand.
            base.Init(iName, iIconId, iText);

            IsContextDependent = true;
            Visible = true;
            IsChanging = true;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PaCommandInsertQueryChart"/> class.
        /// </summary>
        /// <param name="commandProcessor">The command processor.</param>
        public PaCommandInsertQueryChart(CoCommandProcessor commandProcessor)
            : base(commandProcessor)
        {
        }

        /// <summary>
        /// Field initializers do not run on deserialization, so after it this and the other
        /// NonSerialized fields are null rather than "", which EndExecute and Undo both allow for.
        /// </summary>
        [NonSerialized]
        private string mItemGeneratedKey = "";

        /// <summary>
        /// The item's KeyPpt, passed by Undo to RemoveFromDeletedItems.
        /// </summary>
        [NonSerialized]
        private string mKeyPpt = "";

        /// <summary>
        ///  Initializes a new instance of the <see cref="PaCommandInsertQueryChart"/> class.
        /// </summary>
        /// <param name="command">The command.</param>
        public PaCommandInsertQueryChart(CoCommandBase command)
            : base(command)
        {
        }

        /// <summary>
        /// The grid settings.
        /// </summary>
        [NonSerialized]
        private string mGridSettings = "";

        /// <summary><see cref="IPaPptTable.GridSettings"/></summary>
        public string GridSettings
        {
            // Write-only; it is handed to the chart item's constructor in EndExecute.
            set { mGridSettings = value; }
        }

        [NonSerialized]
        private Dictionary<string, string> _chartProperties;

        /// <summary>
        /// Set the Chart Properties of the new chart.
        /// </summary>
        public Dictionary<string, string> ChartProperties
        {
            // Write-only; SetChartProperties reads it without a null check, so it must be set
            // before a run that does not copy from the clipboard.
            set { _chartProperties = value; }
        }

        [NonSerialized]
        private bool mCopyChartFromClipboard = false;

        /// <summary>
        /// The _copyChartFromClipboard.
        /// </summary>
        public bool CopyChartFromClipboard
        {
            // When true, the chart is built from the clipboard on the current slide, and
            // ChartProperties are not applied.
            set { mCopyChartFromClipboard = value; }
        }

        /// <see cref="PaCommandBase.ExecuteCommand"/>
        protected override bool EndExecute()
        {
            string generatedKey = null;

            CrModelApplication modelApplication;

            // On redo the context is not consulted; the session's active application is used.
            if (_isRedo == true)
            {
                modelApplication = PaSession.Instance.ActiveApplication;
            }
            else
            {
                // Context for Drag and Drop from QIA not contained
                modelApplication = CrTypes.Instance.TryGetCrModelApplication(CommandContext.FirstView.ModelObject); 
            }

            // Without an application or provider manager the command fails quietly, with no
            // message or cleanup.
            if (modelApplication != null && modelApplication.DataProviderManager != null)
            {
                // _dpKey comes from the base command and picks the data provider to chart.
                ICrDataProvider dataProvider = modelApplication.DataProviderManager.GetDataProvider(_dpKey);

                // When the key is null or empty a fresh "Chart" key is generated. Otherwise the key
                // from the earlier run is reused, so a redo recreates the item under the key that
                // Undo looks up.
                if (string.IsNullOrEmpty(mItemGeneratedKey))
                {
                    generatedKey = modelApplication.ItemManager.GenerateNewItemKey("Chart");
                }
                else
                {
                    generatedKey = mItemGeneratedKey;
                }

                IPaPptShape addedTable = null;
                PaDpChartItem addedChartItem = null;

                try
                {
                    IPaPptSlides slides = PaSession.Instance.PptApplication.ActivePresentation.Slides;
                    // The chart goes onto the slide at SelectedSlideIndex.
                    IPaPptSlide currentSlide = slides[slides.SelectedSlideIndex];

                    if (mCopyChartFromClipboard == true)
                    {
                        addedChartItem = new PaDpChartItem(dataProvider, this.mGridSettings, generatedKey, currentSlide, true);
                    }
                    else
                    {
                        addedChartItem = new PaDpChartItem(dataProvider, this.mGridSettings, generatedKey);
                        SetChartProperties(addedChartItem);
                    }

                    // The shape is held here so the catch can delete it if a later step fails.
                    addedTable = addedChartItem.GetShape();

                    PaSession.Instance.ActiveModelApplication.ItemManager.AddItem(addedChartItem);

                    // Key and KeyPpt are kept only after AddItem succeeds, so Undo can find the
                    // item.
                    mItemGeneratedKey = generatedKey;
                    mKeyPpt = addedChartItem.KeyPpt;

                    return true;
                }
                catch (Exception exception)
                {
                     // Removes whatever was built before the failure, the shape first and then the
                     // item.
                     if (addedTable != null)
                     {
                         addedTable.Delete();
                     }

                     // Passes true as the second argument; Undo passes false for the same call.
                     PaSession.Instance.ActiveModelApplication.ItemManager.DeleteItem(addedChartItem, true);

                    //Error logging
                    CoLogger.Write("Exported chart can't be inserted! " + exception.ToString(), CoLogger.Severity.Error, null);

                    //Provide feedback for user in case of error
                    int msgId = 111004;
                    CoMessengerConfig config = new CoMessengerConfig(CoeMessageType.Success, msgId);
                    PaSession.Instance.Messenger.Add(config, null);

                     //Set activeSlideContext to SlideContext to correct faulty PaEmptyContextEntry
                     PaSession.Instance.PptCallbackHandler.SetPaSlideContextEntry(PaHelper.GetActiveSlide());

                    // After a failure the command returns false, with the item removed and the
                    // slide context reset.
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Set the Characteristic Properties of the new chart item w.r.t. the Properties given from the provider datastructure
        /// </summary>
        /// <param name="iChartItem">of item</param>
        private void SetChartProperties(PaDpChartItem iChartItem)
        {
            //CHART_STYLE
            if (_chartProperties.ContainsKey("CHART_STYLE"))
            {
                // int.Parse uses the current culture and throws on bad text; since this runs
                // inside EndExecute's try, a bad value leads to the cleanup path.
                int chartStyle = int.Parse(_chartProperties["CHART_STYLE"]);
                iChartItem.ChartStyle = chartStyle;
            }

            //CHART_TYPE
            if (_chartProperties.ContainsKey("CHART_TYPE"))
            {
                // The integer is cast to the enum without a range check, so "3" becomes
                // (PaChartType)3 whether or not that member exists.
                PaConstants.PaChartType chartType = (PaConstants.PaChartType)int.Parse(_chartProperties["CHART_TYPE"]);
                iChartItem.ChartType = chartType;
            }

            //CHART_COLOR
            if (_chartProperties.ContainsKey("CHART_COLOR"))
            {
                int chartColor = int.Parse(_chartProperties["CHART_COLOR"]);
                iChartItem.ChartColor = chartColor;
            }


            //CHART_SERIES_NAME_LEVEL
            if (_chartProperties.ContainsKey("CHART_SERIES_NAME_LEVEL"))
            {
                CrChartSeriesNameLevel chartSeriesNameLevel = (CrChartSeriesNameLevel)int.Parse(_chartProperties["CHART_SERIES_NAME_LEVEL"]);
                iChartItem.SeriesNameLevel = chartSeriesNameLevel;
            }
            //CHART_CATEGORY_LABEL_LEVEL
            if (_chartProperties.ContainsKey("CHART_CATEGORY_LABEL_LEVEL"))
            {
                CrChartCategoryLabelLevel chartCategoryLabelLevel = (CrChartCategoryLabelLevel)int.Parse(_chartProperties["CHART_CATEGORY_LABEL_LEVEL"]);
                iChartItem.CategoryLabelLevel = chartCategoryLabelLevel;
            }
            //CHART_PLOT_BY
            if (_chartProperties.ContainsKey("CHART_PLOT_BY"))
            {
                CrChartPlotByType chartPlotByType = (CrChartPlotByType)int.Parse(_chartProperties["CHART_PLOT_BY"]);
                iChartItem.PlotBy = chartPlotByType;
            }
            //CHART_LEGEND_POSITION
            if (_chartProperties.ContainsKey("CHART_LEGEND_POSITION"))
            {
                CrChartLegendPosition chartLegendPosition = (CrChartLegendPosition)int.Parse(_chartProperties["CHART_LEGEND_POSITION"]);
                iChartItem.LegendPosition = chartLegendPosition;
            }

            //CHART_AUTOSCALING
            if (_chartProperties.ContainsKey("CHART_AUTOSCALING"))
            {
                // bool.Parse accepts "true" or "False" in any case, but not "1"; other text throws
                // like the int values.
                bool chartAutoscaling = bool.Parse(_chartProperties["CHART_AUTOSCALING"]);
                iChartItem.AutoScaling = chartAutoscaling;
            }
            //CHART_TITLE_TEXT
            if (_chartProperties.ContainsKey("CHART_TITLE_TEXT"))
            {
                // The title text is used as given, including an empty string.
                string chartTitleText = _chartProperties["CHART_TITLE_TEXT"];
                iChartItem.ChartTitle = chartTitleText;
            }

            //CHART_DEPTH_PERCENT
            if (_chartProperties.ContainsKey("CHART_DEPTH_PERCENT"))
            {
                int chartDepthPercent = int.Parse(_chartProperties["CHART_DEPTH_PERCENT"]);
                iChartItem.DepthPercent = chartDepthPercent;
            }
            //CHART_ELEVATION
            if (_chartProperties.ContainsKey("CHART_ELEVATION"))
            {
                int chartElevation = int.Parse(_chartProperties["CHART_ELEVATION"]);
                iChartItem.Elevation = chartElevation;
            }
            //CHART_GAP_DEPTH
            if (_chartProperties.ContainsKey("CHART_GAP_DEPTH"))
            {
                int chartGapDepth = int.Parse(_chartProperties["CHART_GAP_DEPTH"]);
                iChartItem.GapDepth = chartGapDepth;
            }
            //CHART_HAS_DATA_TABLE
            if (_chartProperties.ContainsKey("CHART_HAS_DATA_TABLE"))
            {
                bool chartHasDataTable = bool.Parse(_chartProperties["CHART_HAS_DATA_TABLE"]);
                iChartItem.HasDataTable = chartHasDataTable;
            }
            //CHART_HAS_LEGEND
            if (_chartProperties.ContainsKey("CHART_HAS_LEGEND"))
            {
                bool chartHasLegend = bool.Parse(_chartProperties["CHART_HAS_LEGEND"]);
                iChartItem.HasLegend = chartHasLegend;
            }
            //CHART_HAS_PIVOT_FIELDS
            if (_chartProperties.ContainsKey("CHART_HAS_PIVOT_FIELDS"))
            {
                bool chartHasPivotFields = bool.Parse(_chartProperties["CHART_HAS_PIVOT_FIELDS"]);
                iChartItem.HasPivotFields = chartHasPivotFields;
            }
            //CHART_HAS_TITLE
            if (_chartProperties.ContainsKey("CHART_HAS_TITLE"))
            {
                bool chartHasTitle = bool.Parse(_chartProperties["CHART_HAS_TITLE"]);
                iChartItem.HasTitle = chartHasTitle;
            }

            //CHART_HEIGHT_PERCENT
            if (_chartProperties.ContainsKey("CHART_HEIGHT_PERCENT"))
            {
                int chartHeightPercent = int.Parse(_chartProperties["CHART_HEIGHT_PERCENT"]);
                iChartItem.HeightPercent = chartHeightPercent;
            }
            //CHART_PLOT_VISIBLE_ONLY
            if (_chartProperties.ContainsKey("CHART_PLOT_VISIBLE_ONLY"))
            {
                bool chartPlotVisibleOnly = bool.Parse(_chartProperties["CHART_PLOT_VISIBLE_ONLY"]);
                iChartItem.PlotVisibleOnly = chartPlotVisibleOnly;
            }
            //CHART_SIZE_WITH_WINDOW
            if (_chartProperties.ContainsKey("CHART_SIZE_WITH_WINDOW"))
            {
                bool chartSizeWithWindow = bool.Parse(_chartProperties["CHART_SIZE_WITH_WINDOW"]);
                iChartItem.SizeWithWindow = chartSizeWithWindow;
            }
            //CHART_WALLS_AND_GRIDLINES_2D
            if (_chartProperties.ContainsKey("CHART_WALLS_AND_GRIDLINES_2D"))
            {
                bool chartWallsAndGridLines2D = bool.Parse(_chartProperties["CHART_WALLS_AND_GRIDLINES_2D"]);
                iChartItem.WallsAndGridlines2D = chartWallsAndGridLines2D;
            }
        }

        /// <see cref="PaCommandBase.Undo"/>
        public override bool Undo()
        {
            bool undo = false;
            // "" passes this check; only a deserialized command, where the field is null, skips
            // the undo.
            if (mItemGeneratedKey != null)
            {
                CrModelApplication modelApplication = PaSession.Instance.ActiveApplication;

                // When the item list is empty it is first synced with the slide count, so the
                // lookup below can find the item.
                if (modelApplication.ItemManager.Items != null && modelApplication.ItemManager.Items.Count == 0)
                {
                    ((PaItemManager)modelApplication.ItemManager).Sync(PaSession.Instance.PptApplication.ActivePresentation.Slides.Count);
                }

                ICrModel tempModel = modelApplication.ItemManager.GetItem(mItemGeneratedKey);

                // An item found under the key may be a table or a chart; base.Undo runs only in
                // the branch that matches.
                if (tempModel is PaDpTableItem)
                {
                    foreach (IPaPptShape shape in ((PaDpTableItem)tempModel).GetShapes())
                    {
                        shape.Delete();
                    }
                    PaSession.Instance.ActiveModelApplication.ItemManager.DeleteItem((PaDpTableItem)tempModel, false);
                    undo = base.Undo();
                }

                if (tempModel is PaDpChartItem)
                {
                    // A chart has a single shape, which may already be gone.
                    IPaPptShape shape = ((PaDpChartItem)tempModel).GetShape();

                    if (shape != null)
                    {
                        shape.Delete();
                    }
                    // The chart branch deletes the shape and item before base.Undo, while the
                    // table command calls base.Undo first.
                    PaSession.Instance.ActiveModelApplication.ItemManager.DeleteItem((PaDpChartItem)tempModel, false);
                    undo = base.Undo();
                }

                // key needs to be reset after sync, otherwise this would return "False" during sync and create the same Item twice
                PaSession.Instance.ActiveModelApplication.ItemManager.RemoveFromDeletedItems(mKeyPpt);
            }

            // False when no item was found under the key, even though RemoveFromDeletedItems has
            // still run.
            return undo;
        }

        /// <see cref="PaCommandBase.Redo"/>
        public override bool Redo()
        {
            bool redo = false;
            if (mItemGeneratedKey != null)
            {
                // Redo is attempted only when a key exists, so the rerun reuses it.
                redo = base.Redo();
            }

            return redo;
        }

        /// <see cref="PaCommandBase.UndoRedoDisplayText"/>
        public override string UndoRedoDisplayText
        {
            get
            {
                return CoLanguageOptions.GetLocalizedText("cmd.CreatePptPresentation", "Create Slide");
            }
        }

        /// <see cref="CoCommandBase.UpdateVisibleState()"/>
        public override void UpdateVisibleState(CoCommandContext commandContext)
        {
            // Context undefined for Drag And Drop
            bool v = (commandContext?.FirstView?.ModelObject != null && !(commandContext.FirstView is PaEmptyContextEntry));

            // The command is enabled and shown in the context menu together, only when the first
            // view has a model object and is not the empty context entry.
            Enabled = v;
            VisibleInContextMenu = v;
        }
    }

    /// <summary>
    /// Command class for Calculated Expression Totals - Left/Right position
    /// </summary>
    [Serializable]
    public class PaCommandCalcTotalsPositionLeftRight : CrCommandCalcTotalsPositionLeftRight
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iCommandProcessor">The corresponding <see cref="PaCommandProcessor"/></param>
        public PaCommandCalcTotalsPositionLeftRight(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor) { }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name="iCommand">Command to copy</param>
        public PaCommandCalcTotalsPositionLeftRight(CoCommandBase iCommand) : base(iCommand) { }

        /// <see cref="CoCommandBase.UpdateVisibleState()"/>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            bool v = false;

            // Only a selected cell lets the base class decide the state; for any other selection
            // the command is disabled.
            if (iCommandContext != null &&
                iCommandContext.FirstView != null &&
                iCommandContext.FirstView is PaCellContextEntry)
            {
                base.UpdateVisibleState(iCommandContext);
                v = base.Enabled;
            }
            else
            {
                // Only Enabled is reset here; VisibleInContextMenu keeps whatever value it had.
                Enabled = v;
            }
        }
    }

    /// <summary>
    /// Command class for Calculated Expression Totals - Top/Bottom position
    /// </summary>
    [Serializable]
    public class PaCommandCalcTotalsPositionTopBottom : CrCommandCalcTotalsPositionTopBottom
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iCommandProcessor">The corresponding <see cref="PaCommandProcessor"/></param>
        public PaCommandCalcTotalsPositionTopBottom(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor) { }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name="iCommand">Command to copy</param>
        public PaCommandCalcTotalsPositionTopBottom(CoCommandBase iCommand) : base(iCommand) { }

        /// <see cref="CoCommandBase.UpdateVisibleState()"/>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            bool v = false;

            // Same rule as the left/right command: only a selected cell lets the base class
            // decide.
            if (iCommandContext != null &&
                iCommandContext.FirstView != null &&
                iCommandContext.FirstView is PaCellContextEntry)
            {
                base.UpdateVisibleState(iCommandContext);
                v = base.Enabled;
            }
            else
            {
                Enabled = v;
            }
        }
    }

    /// <summary>
    /// Command Context for Office
    /// </summary>
    [Serializable]
    public class PaCommandContext : CrCommandContext
    {
        /// <summary>
        /// The selected cell is null when the context is built with either of the first two
        /// constructors.
        /// </summary>
        private PaSelectedCell mSelectedCell;

        public PaSelectedCell SelectedCell
        {
            get { return mSelectedCell; }
            set { mSelectedCell = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public PaCommandContext()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iViews">corresponding selected views</param>
        public PaCommandContext(List<ICoSelectable> iViews)
            : base(iViews)
        {

        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iViews">corresponding selected views</param>
        /// <param name="iSelectedCell">selected cell</param>
        public PaCommandContext(List<ICoSelectable> iViews, PaSelectedCell iSelectedCell)
            : base(iViews)
        {
            this.mSelectedCell = iSelectedCell;
        }

        /// <summary>
        /// Create a string representation of a PaCommandContext
        /// </summary>
        /// <returns>string representation</returns>
        public override string ToString()
        {
            // Both branches return text, so ToString does not throw for a context without a cell.
            if (this.mSelectedCell == null)
            {
                return "PaSelectedCell is null!";
            }

            return "PaSelectedCell:  " + this.mSelectedCell;
        }
    }

    [Serializable]
    public class PaCommandCurrencyTranslation : CnCommandCurrencyTranslation
    {
        public PaCommandCurrencyTranslation(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            bool enabled = false;
            bool visibleInContextMenu = false;

            // The first view must be a cell entry with a model object before a query view is
            // looked up.
            if (iCommandContext != null && iCommandContext.FirstView != null && iCommandContext.FirstView is PaCellContextEntry
                && iCommandContext.FirstView.ModelObject != null)
            {
                CrQueryView queryView = CrTypes.Instance.TryGetCrQueryView(iCommandContext.FirstView.ModelObject);
                if (queryView != null)
                {
                    // The command is shown for any query view, but it is enabled only when that
                    // view supports currency translation.
                    visibleInContextMenu = true;
                    if (queryView.QueryView.supportsCurrencyTranslation() == true)
                    {
                        enabled = true;
                    }
                }
            }

            this.Enabled = enabled;
            this.VisibleInContextMenu = visibleInContextMenu;
        }
    }

    [Serializable]
    public class PaCommandInsertTable : PaCommandBase
    {
        /// <summary>
        /// The rows, columns, header rows and split flag of the last inserted table, so that a redo
        /// rebuilds it the same way.
        /// </summary>
        private PaConstants.FitData mFitData;

        /// <summary>
        /// The slide index taken on the first run; a redo places the table on this slide again.
        /// </summary>
        private int mSlideIndex;

        /// <summary>
        /// Set by Redo; while it is true, ExecuteCommand ignores the selection and rebuilds from
        /// the stored keys, slide index and fit data.
        /// </summary>
        protected bool mIsRedo;

        protected override void Init()
        {
            Init(PaConstants.COMMAND_INSERT_TABLE, -1, CoLanguageOptions.GetLocalizedText("btn.RibbonInsertTable", "Table"));
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);

            IsContextDependent = true;
            Visible = true;
            IsChanging = true;
            // Unlike the chart command, this one marks itself undoable here.
            IsUndoable = true;
        }

        [NonSerialized]
        private string mItemGeneratedKey = "";

        private string mKeyPpt = "";

        /// <summary>
        /// The key of the selected item, from which a redo finds the data provider again.
        /// </summary>
        private string mTableKey = "";

        public PaCommandInsertTable(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        public PaCommandInsertTable(CoCommandBase iCommand)
            : base(iCommand)
        {
        }

        protected override bool ExecuteCommand()
        {
            string generatedKey = null;
            CrModelApplication modelApplication;
            ICrDataProvider dataProvider = null;

            if (mIsRedo == true)
            {
                modelApplication = PaSession.Instance.ActiveApplication;
            }
            else
            {
                // Check if selected item is existing inside pioneer item manager.
                if (CommandContext.FirstView is PaShapeContextEntry)
                {
                    // The selected shape's item key is stored for redo before the model
                    // application is looked up.
                    PaShapeContextEntry shape = (PaShapeContextEntry)CommandContext.FirstView;

                    if (shape != null)
                    {
                        PaDpItemBase paItem = shape.PioneerItem;
                        mTableKey = paItem.Key;
                    }
                }

                // On a first run the application comes from the selected view's model object.
                modelApplication = CrTypes.Instance.TryGetCrModelApplication(CommandContext.FirstView.ModelObject);
            }

            if (modelApplication != null && modelApplication.DataProviderManager != null)
            {
                if (mIsRedo == true)
                {
                    // On redo the data provider is found again through the item stored under
                    // mTableKey, via its model object key. When that item is gone or has no model
                    // object the provider stays null and the command returns false.
                    ICrModel itemTable = modelApplication.ItemManager.GetItem(mTableKey);

                    if (itemTable != null && ((PaDpItemBase)itemTable).ModelObject != null)
                    {
                        // The provider key is the string value of the item's model object key.
                        string dataProviderKey = ((PaDpItemBase)itemTable).ModelObject.Key.StringValue;
                        dataProvider = modelApplication.DataProviderManager.GetDataProvider(dataProviderKey);
                    }
                }
                else
                {
                    // On a first run the provider comes straight from the selected view's model
                    // object.
                    dataProvider = CrTypes.Instance.TryGetDataProvider(CommandContext.FirstView.ModelObject);
                }

                if (dataProvider != null)
                {
                    // When the key is null or empty a fresh "Shape" key is generated. Otherwise the
                    // earlier key is reused, so Undo can find the recreated table.
                    if (string.IsNullOrEmpty(mItemGeneratedKey))
                    {
                        generatedKey = modelApplication.ItemManager.GenerateNewItemKey("Shape");
                    }
                    else
                    {
                        generatedKey = mItemGeneratedKey;
                    }

                    PaDpTableItem addedTable;

                    if (mIsRedo == true)
                    {
                        // A one-slide list holding the recorded slide, with the split and size
                        // limits replayed from mFitData.
                        List<int> indices = new List<int>();
                        indices.Add(mSlideIndex);
                        addedTable = new PaDpTableItem(dataProvider, generatedKey, indices, null, mFitData.IsSplitted, mFitData.MaxRows, mFitData.MaxCols, mFitData.HeaderRows);
                    }
                    else
                    {
                        addedTable = new PaDpTableItem(dataProvider, generatedKey);
                        // The slide is recorded only on a first run; a redo keeps the earlier
                        // index.
                        mSlideIndex = PaSession.Instance.PptApplication.ActivePresentation.Slides.SelectedSlideIndex;
                    }

                    try
                    {
                        // Added to the active model application's item manager; key and fit data
                        // are saved only when this succeeds.
                        PaSession.Instance.ActiveModelApplication.ItemManager.AddItem(addedTable);
                        mItemGeneratedKey = generatedKey;
                        // Fit data is read from the table after it is added, so a redo gets its
                        // final values.
                        mFitData = new PaConstants.FitData(addedTable.MaxRows, addedTable.MaxCols, addedTable.HeaderRows, addedTable.IsSplit);
                        mKeyPpt = addedTable.KeyPpt;

                        return true;
                    }
                    catch (Exception exception)
                    {
                        if (addedTable != null)
                        {
                            if (addedTable.GetShape() != null)
                            {
                                // GetShape is checked for null before Delete, since the failure
                                // may have come before a shape existed.
                                addedTable.GetShape().Delete();
                            }

                            PaSession.Instance.ActiveModelApplication.ItemManager.DeleteItem(addedTable, true);
                        }

                        //Error logging
                        CoLogger.Write("Exported chart can't be inserted! " + exception.ToString(), CoLogger.Severity.Error, null);

                        //Provide feedback for user in case of error
                        int msgId = 111004;
                        CoMessengerConfig config = new CoMessengerConfig(CoeMessageType.Success, msgId);
                        PaSession.Instance.Messenger.Add(config, null);

                        // Set activeSlideContext to SlideContext to correct faulty PaEmptyContextEntry
                        PaSession.Instance.PptCallbackHandler.SetPaSlideContextEntry(PaHelper.GetActiveSlide());

                        return false;
                    }
                }
                else
                {
                    // With no data provider the command fails without a message.
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        public override bool Undo()
        {
            bool undo = false;
            if (mItemGeneratedKey != null)
            {
                CrModelApplication modelApplication = PaSession.Instance.ActiveApplication;
                // Unlike the chart command, base.Undo runs first, and its result is not used; undo
                // is true only when a table is found and deleted.
                base.Undo();

                ICrModel tempModel = modelApplication.ItemManager.GetItem(mItemGeneratedKey);

                if (tempModel is PaDpTableItem)
                {
                    foreach (IPaPptShape shape in ((PaDpTableItem)tempModel).GetShapes())
                    {
                        if (shape != null)
                        {
                            shape.Delete();
                        }
                    }

                    // Null shapes are skipped above; the item is then deleted with true as the
                    // second argument.
                    PaSession.Instance.ActiveModelApplication.ItemManager.DeleteItem((PaDpTableItem)tempModel, true);
                    undo = true;
                }

                // key needs to be reset after sync, otherwise this would return "False" during sync and create the same Item twice
                PaSession.Instance.ActiveModelApplication.ItemManager.RemoveFromDeletedItems(mKeyPpt);
            }

            return undo;
        }

        public override bool Redo()
        {
            bool redo = false;
            if (mItemGeneratedKey != null && mTableKey != null)
            {
                // The flag must be set before base.Redo, so the rerun takes the rebuild path.
                mIsRedo = true;
                redo = base.Redo();
            }

            return redo;
        }

        /// <see cref="PaCommandBase.UndoRedoDisplayText"/>
        public override string UndoRedoDisplayText
        {
            get
            {
                return CoLanguageOptions.GetLocalizedText("cmd.InsertTableUndo", "Insert Table");
            }
        }

        /// <see cref="CoCommandBase.UpdateVisibleState()"/>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            bool v = false;
            if (iCommandContext != null && iCommandContext.FirstView != null && iCommandContext.FirstView.ModelObject != null &&
                (!(iCommandContext.FirstView is PaEmptyContextEntry)) &&
                (!(iCommandContext.FirstView is contextExtries.PaSlideContextEntry) &&
                (!(iCommandContext.FirstView is PaCellContextEntry))))
            {
                // Enabled for a shape whose item is an info field, or a chart whose model object
                // has a query view; empty, slide and cell entries are ruled out first.
                if (((PaShapeContextEntry)iCommandContext.FirstView).PioneerItem != null &&
                ((((PaShapeContextEntry)iCommandContext.FirstView).PioneerItem is PaDpInfoFieldItem) ||
                ((((PaShapeContextEntry)iCommandContext.FirstView).PioneerItem is PaDpChartItem) && CrTypes.Instance.TryGetCrQueryView(iCommandContext.FirstView.ModelObject) != null)))
                {
                    v = true;
                }
            }

            // Both properties take the same value.
            Enabled = v;
            VisibleInContextMenu = v;
        }
    }

    [Serializable]
    public class PaCommandMeasureDisplay : CnCommandMeasureDisplay
    {
        public PaCommandMeasureDisplay(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            bool enabled = false;
            bool visibleInContextMenu = false;

            // Only a cell entry with a model object is considered.
            if (iCommandContext != null && iCommandContext.FirstView != null && iCommandContext.FirstView is PaCellContextEntry &&
                iCommandContext.FirstView.ModelObject != null)
            {
                CrQueryView queryView = CrTypes.Instance.TryGetCrQueryView(iCommandContext.FirstView.ModelObject);
                if (queryView != null)
                {
                    // Unlike currency translation, visibility and enabling go together whenever a
                    // query view is found.
                    visibleInContextMenu = true;
                    enabled = true;
                }
            }

            this.Enabled = enabled;
            this.VisibleInContextMenu = visibleInContextMenu;
        }
    }
}
