/*
 * Ties a data provider's grid to a chart shape on a PowerPoint slide. One constructor adds a new
 * chart, or pastes one from the clipboard, and records its key as "slideID_shapeName". Another
 * constructor splits such a key to find an existing chart again. DoRedisplay reads every grid
 * cell, drops excluded rows and columns, turns body text into numbers where it can, and hands the
 * array to the chart with SetDataCells. Most properties forward to the chart object, so they need
 * a chart to be attached, and the chart reference is not serialized, so binary copies carry no
 * chart.
 */
namespace dramevel.ip.bi.pioneer.powerpoint.items
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Xml;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
    using dramevel.ip.bi.pioneer.common.Logging;
    using dramevel.ip.bi.pioneer.core.chart;
    using dramevel.ip.bi.pioneer.core.models;
    using dramevel.ip.bi.pioneer.core.models.grid;
    using dramevel.ip.bi.pioneer.core.models.grid.cell;
    using dramevel.ip.bi.pioneer.core.models.grid.matrix;
    using dramevel.ip.bi.pioneer.core.models.grid.sectionIV;
    using dramevel.ip.bi.pioneer.core.utils;
    using dramevel.ip.bi.pioneer.powerpoint.main;
    using dramevel.ip.bi.pioneer.powerpoint.ppt;
    using dramevel.ip.bi.pioneer.powerpoint.utils;

    [Serializable]
    public class PaDpChartItem : PaDpItemBase, ICloneable
    {
        /// <summary>
        /// BinaryFormatter skips this field, so Clone and any other binary copy of the item come
        /// back without a chart reference.
        /// </summary>
        [NonSerialized]
        private IPaPptChart mChart;

        /// <summary>
        /// Stays null when the first constructor returns early: null model, no result set or no
        /// running PowerPoint application.
        /// </summary>
        public IPaPptChart Chart
        {
            get
            {
                return this.mChart;
            }
        }

        /// <summary>
        /// This and every property below store nothing themselves and read or write the chart
        /// directly, so each one dereferences mChart and throws while it is null.
        /// </summary>
        public CrChartLegendPosition LegendPosition
        {
            get
            {
                return this.mChart.LegendPosition;
            }

            set
            {
                this.mChart.LegendPosition = value;
            }
        }

        public CrChartPlotByType PlotBy
        {
            get
            {
                return this.mChart.PlotBy;
            }

            set
            {
                this.mChart.PlotBy = value;
            }
        }

        public int ChartStyle
        {
            get
            {
                return this.mChart.ChartStyle;
            }

            set
            {
                this.mChart.ChartStyle = value;
            }
        }

        public PaConstants.PaChartType ChartType
        {
            get
            {
                return this.mChart.ChartType;
            }

            set
            {
                this.mChart.ChartType = value;
            }
        }

        public int ChartColor
        {
            get
            {
                return this.mChart.ChartColor;
            }

            set
            {
                this.mChart.ChartColor = value;
            }
        }

        public CrChartSeriesNameLevel SeriesNameLevel
        {
            get
            {
                return this.mChart.SeriesNameLevel;
            }

            set
            {
                this.mChart.SeriesNameLevel = value;
            }
        }

        public CrChartCategoryLabelLevel CategoryLabelLevel
        {
            get
            {
                return this.mChart.CategoryLabelLevel;
            }

            set
            {
                this.mChart.CategoryLabelLevel = value;
            }
        }

        public bool AutoScaling
        {
            get
            {
                return this.mChart.AutoScaling;
            }

            set
            {
                this.mChart.AutoScaling = value;
            }
        }

        public int DepthPercent
        {
            get
            {
                return this.mChart.DepthPercent;
            }

            set
            {
                this.mChart.DepthPercent = value;
            }
        }

        public int Elevation
        {
            get
            {
                return this.mChart.Elevation;
            }

            set
            {
                this.mChart.Elevation = value;
            }
        }

        public int GapDepth
        {
            get
            {
                return this.mChart.GapDepth;
            }

            set
            {
                this.mChart.GapDepth = value;
            }
        }

        public bool HasDataTable
        {
            get
            {
                return this.mChart.HasDataTable;
            }

            set
            {
                this.mChart.HasDataTable = value;
            }
        }

        public bool HasLegend
        {
            get
            {
                return this.mChart.HasLegend;
            }

            set
            {
                this.mChart.HasLegend = value;
            }
        }

        public bool HasPivotFields
        {
            get
            {
                return this.mChart.HasPivotFields;
            }

            set
            {
                this.mChart.HasPivotFields = value;
            }
        }

        public bool HasTitle
        {
            get
            {
                return this.mChart.HasTitle;
            }

            set
            {
                this.mChart.HasTitle = value;
            }
        }

        public int HeightPercent
        {
            get
            {
                return this.mChart.HeightPercent;
            }

            set
            {
                this.mChart.HeightPercent = value;
            }
        }

        public bool PlotVisibleOnly
        {
            get
            {
                return this.mChart.PlotVisibleOnly;
            }

            set
            {
                this.mChart.PlotVisibleOnly = value;
            }
        }

        public bool SizeWithWindow
        {
            get
            {
                return this.mChart.SizeWithWindow;
            }

            set
            {
                this.mChart.SizeWithWindow = value;
            }
        }

        public bool WallsAndGridlines2D
        {
            get
            {
                return this.mChart.WallsAndGridlines2D;
            }

            set
            {
                this.mChart.WallsAndGridlines2D = value;
            }
        }

        public string ChartTitle
        {
            get
            {
                return this.mChart.ChartTitle;
            }

            set
            {
                this.mChart.ChartTitle = value;
            }
        }

        /// <summary>
        /// Read-only, unlike the settings above, because the value comes only from the chart.
        /// </summary>
        public bool IsAO20Chart
        {
            get
            {
                return this.mChart.IsAO20Chart;
            }
        }

        /// <summary>
        /// Passes no target slide and no clipboard flag, so the chart goes on the slide that is
        /// currently selected.
        /// </summary>
        public PaDpChartItem(ICrDataProvider iDpModel, string iGridSettings, string iKey)
            : this(iDpModel, iGridSettings, iKey, null, false)
        {
        }

        public PaDpChartItem(
            ICrDataProvider iDpModel,
            string iGridSettings,
            string iKey,
            IPaPptSlide iTargetSlide,
            bool iCopyFromClipboard = false)
            : base(iDpModel, iKey)
        {
            // With a null model only the base constructor runs; no grid settings are filled and no
            // chart is created.
            if (iDpModel == null)
            {
                return;
            }

            this.InitModel(iDpModel);

            // Grid settings are filled before the matrix is built so that initMatrix works with
            // the current settings.
            this.FillGridSettings(this.Grid.Settings);

            if (iDpModel.IsResultSetAvailable())
            {
                this.Grid.initMatrix();

                // Only a setting that parses as a bool changes anything, and then it sets both the
                // item's flag and the grid's HasScalingFactors; DoRedisplay later checks
                // HasScalingFactors to decide whether body text is converted to numbers.
                if (!string.IsNullOrEmpty(iGridSettings))
                {
                    bool displayScalingUnits = false;
                    if (bool.TryParse(this.ExtractGridSetting(iGridSettings, nameof(this.DisplayScalingUnitsInHeader)), out displayScalingUnits))
                    {
                        this.DisplayScalingUnitsInHeader.BoolValue = displayScalingUnits;
                        this.Grid.Settings.HasScalingFactors = displayScalingUnits;
                    }
                }

                // Without a result set or a running PowerPoint application no chart is attached,
                // and the forwarding properties will throw.
                if (PaSession.Instance.PptApplication != null)
                {
                    IPaPptSlides paPptSlides = PaSession.Instance.PptApplication.ActivePresentation.Slides;

                    // An explicit target slide takes priority; otherwise the slide selected in the
                    // active presentation is used.
                    IPaPptSlide pptSlide = iTargetSlide ?? paPptSlides[paPptSlides.SelectedSlideIndex];

                    if (iCopyFromClipboard)
                    {
                        this.mChart = pptSlide.Shapes.PasteChartFromClipboard();
                    }
                    else
                    {
                        // A new chart always starts as a clustered column chart; DoRedisplay fills
                        // in its data later.
                        this.mChart = pptSlide.Shapes.AddChart(PaConstants.PaChartType.xlColumnClustered);
                    }

                    // For example, slide ID 256 and shape "Chart 3" give "256_Chart 3"; the
                    // reattaching constructor splits this key on '_'.
                    this.KeyPpt = pptSlide.SlideID + "_" + this.mChart.ShapeName;

                    this.mSlideIndex = pptSlide.SlideIndex;

                    // A failed selection is only logged, so the item is still built with its chart
                    // attached.
                    try
                    {
                        this.mChart.Select();
                    }
                    catch (Exception ex)
                    {
                        CoLogger.Write(ex.ToString(), CoLogger.Severity.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Reattaches to a chart that already sits on a slide, found from a stored
        /// "slideID_shapeName" key, with iIndex as a fallback shape index.
        /// </summary>
        public PaDpChartItem(ICrDataProvider iDpModel, string iKey, string iKeyPpt, int iIndex)
            : base(iDpModel, iKey)
        {
            this.InitModel(iDpModel);

            this.KeyPpt = iKeyPpt;

            string slideID = string.Empty;

            IPaPptSlide pptSlide = null;

            // The log text names CustomXML as the source of the key; any failure here is logged
            // and rethrown, so no item is built for a slide that can't be found.
            try
            {
               slideID = iKeyPpt.Split('_')[0];

               pptSlide = PaSession.Instance.PptApplication.ActivePresentation.Slides.FindBySlideID(slideID);

               this.mSlideIndex = pptSlide.SlideIndex;
            }
            catch (Exception ex)
            {
                CoLogger.Write("Unknown Slide ID in CustomXML: " + ex.ToString(), CoLogger.Severity.Warning);
               throw;
            }

            // Only the text between the first and the second underscore is taken as the shape
            // name.
            string chartKey = iKeyPpt.Split('_')[1];

            IPaPptShape pptShape = pptSlide.Shapes[chartKey];

            // If no shape has that name, the shape at iIndex is used instead, and KeyPpt is
            // rewritten to that chart's current name so later lookups by name succeed.
            if (pptShape == null)
            {
                pptShape = pptSlide.Shapes[iIndex];

                if (pptShape != null && pptShape.Chart != null)
                {
                    this.KeyPpt = slideID + "_" + pptShape.Chart.ShapeName;
                }
            }

            // If the index lookup also gives no shape, reading Chart here throws and the
            // constructor fails.
            this.mChart = pptShape.Chart;

           // A model flagged as Cleaned is redrawn right away, so the chart does not keep showing
           // stale data.
           if (((ICrDataProvider)this.ModelObject).Cleaned.BoolValue)
           {
               this.DoRedisplay();
           }
        }

        /// <summary>
        /// Redisplays the chart.
        /// </summary>
        protected override void DoRedisplay()
        {
            // Every failure in the method is caught and logged as a warning, so a redisplay never
            // throws to its caller.
            try
            {
                ICrDataProvider model = (ICrDataProvider)this.ModelObject;

                this.FillGridSettings(this.Grid.Settings);

                if (model.IsResultSetAvailable())
                {
                    this.Grid.initMatrix();

                    if (model != null && model.CrQueryView != null && model.CrQueryView.QueryView != null)
                    {
                        // The counts cover the whole grid including headers; the fixed row and
                        // column counts mark where the body starts and are also passed to
                        // SetDataCells.
                        int rowCount = this.Grid.getRowsCount();
                        int colCount = this.Grid.getColumnsCount();
                        int colsOffset = this.Grid.getFixedColumnsCount();
                        int rowsOffset = this.Grid.getFixedRowsCount();

                        CoLogger.Write(string.Format("Grid RowCount {0}", rowCount), CoLogger.Severity.Information);
                        CoLogger.Write(string.Format("Grid ColCount {0}", colCount), CoLogger.Severity.Information);
                        CoLogger.Write(string.Format("Grid ColsOffset {0}", colsOffset), CoLogger.Severity.Information);
                        CoLogger.Write(string.Format("Grid RowsOffset {0}", rowsOffset), CoLogger.Severity.Information);

                        // The three lists stay parallel: kept row values, their number formats,
                        // and each kept row's original grid index.
                        List<object[]> newDataCellList = new List<object[]>();
                        List<string[]> numberFormatList = new List<string[]>();
                        List<int> rowMapping = new List<int>();
                        CrChartHelper.ExcludeType eExType = default(CrChartHelper.ExcludeType);

                        for (int i = 0; i < rowCount; i++)
                        {
                            object[] rowValues = new object[colCount];
                            string[] rowFormats = new string[colCount];

                            for (int j = 0; j < colCount; j++)
                            {
                                rowValues[j] = this.GetCellContent(i, j);
                                rowFormats[j] = this.GetCellNumberFormat(i, j);
                            }

                            // Every cell is read before this check, but only rows that pass it are
                            // kept.
                            if (!CrChartHelper.IsRowToBeExcluded(this.Grid, colsOffset, i, out eExType))
                            {
                                newDataCellList.Add(rowValues);
                                rowMapping.Add(i);
                                numberFormatList.Add(rowFormats);
                            }
                        }

                        // The column check is given the original indices of the kept rows, so it
                        // judges columns by those rows alone.
                        List<int> lExCols = CrChartHelper.CheckForExcludedColumns(this.Grid, rowMapping);

                        // The output width is the full column count minus the excluded columns;
                        // for example, 5 columns with {1,3} excluded give 3.
                        object[,] newDataCells = new object[newDataCellList.Count, colCount - lExCols.Count];

                        string[,] numberFormats = new string[newDataCellList.Count, colCount - lExCols.Count];

                        var digitCultureInfo = new CultureInfo("en-US");

                        int offsetCol = 0;
                        for (int i = 0; i < newDataCellList.Count; i++)
                        {
                            offsetCol = 0;
                            // offsetCol drops by one for each excluded column passed, which packs
                            // the kept columns to the left: with {1,3} excluded, columns 0, 2 and
                            // 4 land at 0, 1 and 2.
                            for (int j = 0; j < colCount; j++)
                            {
                                if (lExCols.Contains(j))
                                {
                                    --offsetCol;
                                    continue;
                                }
                                newDataCells[i, j + offsetCol] = newDataCellList[i][j];
                                numberFormats[i, j + offsetCol] = numberFormatList[i][j];
                                // GetCellContent adds a leading apostrophe to span-anchor text, so
                                // a cell that holds only the apostrophe had empty text and is
                                // cleared.
                                if (Convert.ToString(newDataCells[i, j + offsetCol]).Equals("'"))
                                    newDataCells[i, j + offsetCol] = "";

                                // Conversion runs only on body cells (i counts kept rows) and only
                                // while scaling factors are hidden; with scaling units shown, body
                                // text stays as text.
                                if (i >= rowsOffset && j >= colsOffset && !Grid.Settings.HasScalingFactors)
                                {
                                    // Only string contents are converted; base values from
                                    // result-set cells pass through unchanged.
                                    string value = newDataCellList[i][j] as string;
                                    if (value != null)
                                    {
                                        // The letters are removed, and then parsing runs with the
                                        // en-US culture. A text that still fails to parse keeps
                                        // its original string instead of getting a number.
                                        value = PaHelper.RemoveLetters(value);
                                        value = value.ToString(digitCultureInfo);

                                        double result = 0;
                                        // With en-US rules and thousands allowed, "1,234.5"
                                        // becomes 1234.5.
                                        if (Double.TryParse(value, NumberStyles.Float | NumberStyles.AllowThousands, digitCultureInfo, out result))
                                        {
                                            newDataCells[i, j + offsetCol] = result;
                                        }
                                    }
                                }
                            }
                        }

                        try
                        {
                            // Any failure is logged as a warning and the rest of the redisplay is
                            // skipped, leaving the chart as it was.
                            this.mChart.SetDataCells(newDataCells, numberFormats, rowsOffset, colsOffset);
                        }
                        catch (Exception ex)
                        {
                            CoLogger.Write("PPT chart SetDataCells failed", ex, CoLogger.Severity.Warning, null, false);
                        }
                    }
                }
                else
                {
                    // Without a result set the chart gets a single cell holding the provider's
                    // in-place message, formatted as text ("@"), and then PowerPoint is activated.
                    object[,] cDataCells = new object[1, 1];
                    string[,] numberFormats = new string[1, 1];
                    cDataCells[0, 0] = " " + this.DataProvider.GetInplaceMessage();
                    numberFormats[0, 0] = "@";
                    this.mChart.SetDataCells(cDataCells, numberFormats, 1, 1);
                    PaSession.Instance.PptApplication.Activate();
                }
            }
            catch (Exception ex)
            {
                CoLogger.Write("Can't redisplay Chart: " + ex.ToString(), CoLogger.Severity.Warning);
            }
        }

        /// <summary>
        /// Works out the chart number format for one grid cell; cells that are not data cells get
        /// an empty string.
        /// </summary>
        private string GetCellNumberFormat(int iRow, int iCol)
        {
            string numberFormat = string.Empty;
            // getCell takes the column first and the row second, the reverse of this method's
            // parameters.
            ICrGridCell gridCell = this.Grid.getCell(iCol, iRow);
            if (gridCell is ICrDataCell)
            {
                var dataCell = gridCell as ICrDataCell;
                if (dataCell.RsDataCell != null)
                {
                    bool isUnitVisible = false;

                    var crDataCell2 = gridCell as CrDataCell2;

                    // Unit visibility is read only from CrDataCell2 cells; any other data cell
                    // formats with units treated as hidden.
                    if (crDataCell2 != null)
                    {
                        isUnitVisible = crDataCell2.IsUnitVisible;
                    }

                    numberFormat = CrBicsResultSetHelper.GetCellFormat(dataCell.RsDataCell, isUnitVisible, null);
                }
                else if (gridCell.IsVirtual)
                {
                    // A virtual cell has no result-set cell, so it uses its own stored format; any
                    // other data cell falls back to the text format "@".
                    numberFormat = dataCell.CellFormat;
                }
                else
                {
                    numberFormat = "@";
                }
            }

            return numberFormat;
        }

        /// <summary>
        /// Returns the raw base value of a result-set cell, or the apostrophe-prefixed text of a
        /// cell that anchors both a row span and a column span; every other cell gives an empty
        /// string.
        /// </summary>
        private object GetCellContent(int iRow, int iCol)
        {
            ICrGridCell gridCell = this.Grid.getCell(iCol, iRow);
            try
            {
                ICrDataCell iCell = gridCell as ICrDataCell;
                if (iCell != null && iCell.RsDataCell != null)
                {
                    // If the result-set cell does not implement IRsDataCellBaseValues, the next
                    // call throws, and the catch logs it and returns an empty string.
                    IRsDataCellBaseValues value = iCell.RsDataCell as IRsDataCellBaseValues;
                    return value.getBaseValue();
                }
                else if ((gridCell.IsColumnSpanAnchor && gridCell.IsRowSpanAnchor) &&
                         (gridCell.Text != null))
                {
                    // The leading apostrophe marks header text; DoRedisplay clears cells that
                    // contain nothing else.
                    return "'" +
                        gridCell.Text.ToString(CultureInfo.CreateSpecificCulture("en-US"));
                }
            }
            catch (Exception ex)
            {
                CoLogger.Write("Cell value convert issue while creating chart data: " + ex.Message, CoLogger.Severity.Error);
                return "";
            }
            
            return "";
        }

        /// <summary>
        /// Transposes an iRowCount by iColCount array into a new iColCount by iRowCount one, so a
        /// 2×3 input gives a 3×2 result with [0,2] moved to [2,0]; the caller's array is left as it
        /// is.
        /// </summary>
        private object[,] SwapDataArray(int iRowCount, int iColCount, object[,] cDataCells)
        {
            object[,] mDataCells = new object[iColCount, iRowCount];

            for (int i = 0; i < iRowCount; i++)
            {
                for (int j = 0; j < iColCount; j++)
                {
                    mDataCells[j, i] = cDataCells[i, j];
                }
            }

            cDataCells = mDataCells;

            return cDataCells;
        }

		public override XmlNode GetAsXml(XmlDocument iDocument)
		{
			// The XML comes from the chart alone and throws while no chart is attached.
			return this.mChart.GetAsXml(iDocument);
		}

		/// <summary>
		/// The key is rebuilt after the rename so that it keeps the "slideID_shapeName" form the
		/// reattaching constructor splits.
		/// </summary>
		public override void RenameShape(string iShapeName)
        {
            this.mChart.ShapeName = iShapeName;
            this.KeyPpt = this.mChart.Slide.SlideID + "_" + this.mChart.ShapeName;
        }

        /// <summary>
        /// Makes a deep copy by binary round trip through a memory stream, with the streaming
        /// context marked as Clone for any serialization hooks that read it; the copy comes back
        /// without the non-serialized chart.
        /// </summary>
        public object Clone()
        {
            MemoryStream memStream = new MemoryStream();
            BinaryFormatter formatter =
                new BinaryFormatter(null, new StreamingContext(StreamingContextStates.Clone));
            formatter.Serialize(memStream, this);
            memStream.Seek(0, SeekOrigin.Begin);
            PaDpChartItem clonedChartItem = (PaDpChartItem)formatter.Deserialize(memStream);
            memStream.Close();
            return clonedChartItem;
        }
    }
}
