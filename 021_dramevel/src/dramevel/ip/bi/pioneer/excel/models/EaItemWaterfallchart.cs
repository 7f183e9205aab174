/*
 * Builds an Excel waterfall chart from the grid's crosstab. On redisplay it turns the crosstab
 * rows into a help table on a hidden worksheet keyed by the item key, points the existing chart at
 * that table, lays it out as stacked columns or bars and converts it. Each kept crosstab row
 * becomes one help-table row: the label cells, then an invisible base, up and down segments split
 * at zero, and a full-height column for start and end bars. A running height field carries the top
 * of the previous bar to the next row, so rows are processed top to bottom, and every start or end
 * bar resets it. Without a result set, the hidden sheet is cleared and the data provider's
 * in-place message is written into it instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.excel.xl;
using dramevel.ip.bi.pioneer.excel.views;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIII;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.core.models.grid;
using dramevel.ip.bi.pioneer.core.models.grid.matrix;

using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.utils;

namespace dramevel.ip.bi.pioneer.excel.models
{
    internal class EaItemWaterfallchart : EaItemChart
    {
        #region class attributes
        //every row of the help table... one style of column
        private const int cHELP_TABLE_LABEL = 0; 
        /// <summary>
        /// These offsets are added to the index of the last label cell (label count minus one), not
        /// to zero. With two fixed columns, the labels sit at 0 and 1, invisible at 2, up positive
        /// at 3, up negative at 4, down positive at 5, down negative at 6 and the full column at 7.
        /// </summary>
        private const int cHELP_TABLE_INVISIBLE = 1;
        private const int cHELP_TABLE_UP_POSITIVE = 2;
        private const int cHELP_TABLE_UP_NEGATIVE = 3;
        private const int cHELP_TABLE_DOWN_POSITIVE = 4;
        private const int cHELP_TABLE_DOWN_NEGATIVE = 5;
        private const int cHELP_TABLE_COLUMN = 6;

        private string _chartTitle = String.Empty;
        private EaRange mUpperLeftCellOfHelpTable = null;
        private EaeWaterfallChartType _chartType;
        /// <summary>
        /// Label columns plus six value columns. The default 7 fits one fixed column, and
        /// CreateHelpTableOnHiddenSheet resets it to 7 + (fixedColumns - 1) before building rows.
        /// </summary>
        private int mHelpTableSize = 7;
        /// <summary>
        /// Running top of the waterfall after the last processed row. CalculateStartAndEndValues
        /// sets it and CalculateUpsAndDowns moves it, so its value depends on call order.
        /// </summary>
        private double mPreviousColumnHeight = 0;
        #endregion


        
        //Constructor
        public EaItemWaterfallchart(EaItemGrid iGrid, string iKey) : base(iGrid, iKey)
        {
        }

        /// <summary>
        /// The help-table cell passed here is replaced by cell (0,0) of the hidden sheet each time
        /// the help table is rebuilt.
        /// </summary>
        public EaItemWaterfallchart(EaItemGrid iGrid, string iKey, IChart iChart, EaWorksheet iWorksheet,   
            EaRange iUpperleftCellOfHelptable, string iChartTitle, EaeWaterfallChartType iChartType)
            : base(iGrid, iKey, iChart, iWorksheet)   
        {
            ChartTitle = iChartTitle;
            _chartType = iChartType;
            mUpperLeftCellOfHelpTable = iUpperleftCellOfHelptable;
        }

        #region Properties
        public EaeWaterfallChartType ChartType { get { return _chartType; } }
        public string ChartTitle { get { return _chartTitle ?? string.Empty; } set { _chartTitle = value ?? string.Empty; } }

        public EaRange UpperLeftCellOfHelpTable
        {
            get {return mUpperLeftCellOfHelpTable;}
            set { mUpperLeftCellOfHelpTable = value; }
        }
        #endregion

        #region from  CrModelBase
        /// <summary>
        /// Redisplays the <see cref="EaItemWaterfallchart"/>
        /// </summary>
        /// <param name="redisplayHelper">helper-class that contains important informations for the redisplay-process</param>
        public override void Redisplay(IEaRedisplayHelper redisplayHelper)
        {
            // A missing or cleaned result set leaves no data to chart, so old help values are
            // wiped and the in-place message takes their place.
            if (!Grid.IsResultSetAvailable() || Grid.DataProvider.Cleaned.BoolValue)
            {
                ClearHelpWorksheet();
                IRange positionRangeToSet = this.mUpperLeftCellOfHelpTable?.GetXlRange();
                if(positionRangeToSet == null)
                {
                    return;
                }
                // If there is no grid or data provider, the null-conditional chain writes null
                // into the cell.
                positionRangeToSet.SetValue2(Grid?.DataProvider?.GetInplaceMessage());
            }
            else
            { 
               // Checked before any help table is built, so too few data rows only produce a
               // messenger error and leave the chart unchanged.
               if(!Createable())
                {
                    int logEntryNo = 111013; //The data must contain at least one measure for a measure hierarchy and one more item for one or more dimensions.
                    CoMessengerConfig cMC = new CoMessengerConfig(CoeMessageType.Error, logEntryNo);
                    EaSession.Instance.Messenger.Add(cMC);
                    return;
                }

                // Builds and writes the help table even when the chart is then found missing or
                // the sheet is protected.
                IRange WRangeValues = CalculateRangeForWaterfallChart();

                if(ChartExists(ChartObjectName))
                {
                    // On a protected sheet the chart is left as it is, but the help table was
                    // still rewritten above.
                    if (Worksheet.Protected == false)
                    {
                        bool hasError = false;
                        try
                        {
                            // A COM failure here is reported through the messenger and skips the
                            // layout and conversion steps below.
                            Chart.SetSourceData(WRangeValues);
                        }
                        catch (System.Runtime.InteropServices.COMException comex)
                        {
                            hasError = true;

                            int logEntryNo = 108003; //A COMException occurred.
                            CoMessengerConfig cMC = new CoMessengerConfig(CoeMessageType.Error, logEntryNo);
                            cMC.Exception = comex;
                            EaSession.Instance.Messenger.Add(cMC);
                        }
                        
                        if(!hasError)
                        {
                            //Substitution for ChartWizard, in VBA is ChartWitzard an overloaded function, in .NET only a limited number of parameters are possible
                            switch (_chartType)
                            {
                                case (EaeWaterfallChartType.ColumnChart):
                                    Chart.ChartWizard(System.Type.Missing, "xlColumnStacked", System.Type.Missing, 2, Grid.Grid.getFixedColumnsCount(), 0, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing);
                                    break;

                                case (EaeWaterfallChartType.BarChart):
                                    Chart.ChartWizard(System.Type.Missing, "xlBarStacked", System.Type.Missing, 2, Grid.Grid.getFixedColumnsCount(), 0, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing);
                                    break;
                            }

                            Chart.ConvertToWaterfallChart(ChartTitle, _chartType) ; // Wandeln des StandardChart to waterfallChart
                        }
                    }
                }
                else
                {
                    // Runs when the chart object named for this item no longer exists, and also
                    // removes this item's hidden help sheet.
                    this.Delete();
                }
            }
        }

        public override void Delete()
        {
            // Removes the hidden sheet first, while the workbook is still reachable through this
            // item's worksheet, then lets the base class delete the item.
            this.Worksheet.Worksheet.Application.ActiveWorkbook.RemoveHiddenSheet(mKey.StringValue);
            base.Delete();
        }
        public void SetChartType(EaeWaterfallChartType iChartType)
        {
            _chartType = iChartType;
        }
        #endregion

        
        #region private methods
        /// <summary>
        /// Counts only data rows below the fixed header rows. For example, 5 rows with 2 fixed rows
        /// leaves 3 and passes.
        /// </summary>
        private bool Createable()
        {
            bool createable = true;

            int rowsCount = Grid.Grid.getRowsCount();
            int fixedRowsCount = Grid.Grid.getFixedRowsCount();

            // At least 3 rows are needed to create a waterfall chart.
            if( (rowsCount - fixedRowsCount) < 3 )
            {
                createable = false;
            }
            return createable;
        }

        /// <summary>
        /// Selects which formula builder CreateHelpTableOnHiddenSheet uses. It returns false when
        /// the rows axis itself reports an active hierarchy, or when there is no query view.
        /// Otherwise it returns true only if some row characteristic has an assigned hierarchy that
        /// is active.
        /// </summary>
        private bool IsHierarchyActive()
        {
            CrQueryView qv = this.Grid.DataProvider.CrQueryView;
           
                if (qv != null)
                {                
                    if (GetAxis(qv).Axis.isHierarchyActive())
                {
                    return false;
                }
                
                bool exists = false;
                
                java.util.List characteristics = qv.QueryView.getRowsAxis().getCharacteristics();
                for (int i = 0; i < characteristics.size(); i++)
                {
                    var c = characteristics.get(i) as bics.dataaccess.consumer.selector.ICharacteristic;
                    if (c != null && c.isHierarchyAssigned() && c.getHierarchy().isActive())
                    {
                        exists = true;
                            break;
                        }
                }

                return exists;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// creates the helptable on the hiddensheet with the neccesary informations to create the waterfall chart
        /// </summary>
        /// <param name="iCrosstabDataRange">contains the informations of the current crosstab</param>
        /// <returns></returns>
        private EaItemHelpTable CreateHelpTableOnHiddenSheet(EaRange iCrosstabDataRange)
        {
            ICrGrid crGrid = Grid.Grid;
            
            
            // The hidden sheet is named by the item key, so each waterfall item reuses its own
            // sheet across redisplays and creates it only once.
            IWorksheet hrHelpWorksheet = Worksheet.Worksheet.Application.ActiveWorkbook.GetHiddenSheet(this.mKey.StringValue);
            if (hrHelpWorksheet == null)
            {
                hrHelpWorksheet = Worksheet.Worksheet.Application.ActiveWorkbook.CreateHiddenSheet(this.mKey.StringValue);
                EaSession.Instance.ActiveApplication.ItemManager.CheckCreateContainer(hrHelpWorksheet);
            }
            
            //Get infos about crosstab
            int fixedRows = crGrid.getFixedRowsCount();
            int fixedColumns = crGrid.getFixedColumnsCount();
            // One cell per fixed column for labels plus six value columns. For 2 fixed columns
            // this gives 8.
            mHelpTableSize = 7+ (fixedColumns - 1);
            // Must run after the hidden sheet exists, which is ensured above. It also clears the
            // sheet, so no rows from an earlier, longer table remain.
            SetUpperLeftCellOfHelptable();

            int headerColumnIndexInCrosstab = crGrid.getFixedColumnsCount();

            ChartTitle = CreateChartTitle(iCrosstabDataRange.GetXlRange());

            int crosstabHeight;
            crosstabHeight = iCrosstabDataRange.GetHeight() - fixedRows;

            object[,] hrHelptableFormula=null; 

            
            if(!IsHierarchyActive())
            {
                // The header column passed is the last fixed column (fixedColumns - 1), and the
                // measure read for every bar is the first column after the fixed columns.
                CreateFormulaArrayWithoutHierarchy(iCrosstabDataRange, fixedColumns - 1, fixedRows, headerColumnIndexInCrosstab, out hrHelptableFormula);
            }
            else
            {
                CreateFormulaArrayForHierarchy(iCrosstabDataRange, fixedColumns - 1, fixedRows, headerColumnIndexInCrosstab, out hrHelptableFormula);
            }
            // Both builders always assign the array, so this null check only matters if that
            // changes.
            if (hrHelptableFormula == null) return null;

            //Write formula array into helptable 
            #region 
            IRange upperLeftCellOfHelpTable = mUpperLeftCellOfHelpTable.GetXlRange();
            IRange untenRechts = hrHelpWorksheet.GetCells();
            IRange iUtLss = untenRechts.GetCell((upperLeftCellOfHelpTable.Column + mHelpTableSize - 1), 0);


            // The help table height is the number of kept rows, not the crosstab height, because
            // total and new-line rows are dropped.
            crosstabHeight = hrHelptableFormula.GetLength(0);

            IRange lowerLeftCell = untenRechts.GetCell((upperLeftCellOfHelpTable.Column + mHelpTableSize - 1), crosstabHeight - 1);
            IRange lowerHeaderCell = untenRechts.GetCell(upperLeftCellOfHelpTable.Column + Grid.Grid.getFixedColumnsCount() - 1, crosstabHeight - 1);

            // Keeps the column part of the address with its dollar signs and appends the row
            // count. The prefix is one character longer once the column index passes 25, for
            // two-letter columns.
            string lastCell = iUtLss.Address.Substring(0, 3) + System.Convert.ToString(crosstabHeight);
            if (iUtLss.Column > 25)
            {
                lastCell = iUtLss.Address.Substring(0, 4) + System.Convert.ToString(crosstabHeight);
            }

            IRange helpTableRangeWithoutLeft = hrHelpWorksheet.GetRange(upperLeftCellOfHelpTable.Address, lastCell);
            // The header part spans only the label columns, from the upper-left cell to the last
            // label column in the last row.
            IRange helpTableHeaderRange = hrHelpWorksheet.GetRange(upperLeftCellOfHelpTable, lowerHeaderCell);

            EaItemHelpTable hiddenWorksheetHelptable = new EaItemHelpTable(this, helpTableHeaderRange, helpTableRangeWithoutLeft);


            IRange WRange = hrHelpWorksheet.GetRange(upperLeftCellOfHelpTable, lowerLeftCell);
            
            // The 2-D array is written in one call, covering labels and all value columns.
            WRange.SetValue2(hrHelptableFormula);

            #endregion

            return hiddenWorksheetHelptable;
        }

        /// <summary>
        /// Reads one cell per fixed column of the given crosstab row. The returned count sets the
        /// label offset used by both row builders.
        /// </summary>
        private List<object> GetLabels(IRange iCrosstabRange, int iCrosstabRow)
        {
            List<object> oValues = new List<object>();
            for (int i = 0; i < Grid.Grid.getFixedColumnsCount(); i++)
            {
                oValues.Add(iCrosstabRange.GetCell(i, iCrosstabRow).Value2);
            }
            return oValues;
        }
        /// <summary>
        /// creates a title for the chart based on the informations of the current crosstab (string of the first cell) 
        /// </summary>
        /// <param name="iCrosstabRange">current crosstab</param>
        /// <returns></returns>
        private string CreateChartTitle(IRange iCrosstabRange)
        {
            int headerColumnIndex = Grid.Grid.getFixedColumnsCount();
            string oTitle = "";
            for (int row = 0; row < Grid.Grid.getFixedRowsCount(); row++)
            {
                oTitle = oTitle + (iCrosstabRange.GetCell(headerColumnIndex, row).Text.ToString()).Trim() + " ";
            }
            return oTitle.Trim();
        }
        /// <summary>
        /// writes an array of value informations in object list 
        /// </summary>
        /// <param name="iCrosstabRange">current crosstab</param>
        /// <param name="iHeaderColumnInCrosstab">index of the column, where the header of the result set should be found (measures, ...)</param>
        /// <param name="iCrosstabRowsOffset">number of fix rows in the resultset</param>
        /// <param name="iMeasureColIndex">index of the measure that is taken as a reference</param>
        /// <param name="oValues">object list with all the information </param>
        private void CreateFormulaArrayForHierarchy(EaRange iCrosstabRange, int iHeaderColumnInCrosstab , int iCrosstabRowsOffset, int iMeasureColIndex, out object[,] oValues)
        {
            IRange crosstabRange = iCrosstabRange.GetXlRange();
            // This is the crosstab row count. It is the exclusive upper bound of the row loop.
            int iCrosstabColumnsOffset = iCrosstabRange.GetHeight();

            List<object[]> oValuesList = new List<object[]>();
            int totalRow = -1;

            // If first row in crosstab is a total, we need this value as next start value.
            if (Grid.Grid.getCell(iHeaderColumnInCrosstab, iCrosstabRowsOffset).SemanticStyle.Equals(CrGenericSemanticCellStyle.TOTAL))
            {
                totalRow = iCrosstabRowsOffset;
                // A leading total row is skipped as a bar, but its index is kept so the end-bar
                // step can fall back to it when no later row is kept.
                iCrosstabRowsOffset++;
            }
            List<object> iLabels = GetLabels(crosstabRange, iCrosstabRowsOffset);
            double iValueColumnHeight = GetCellValue(crosstabRange, iMeasureColIndex, iCrosstabRowsOffset);

            // First value represents Start value
            oValuesList.Add(CalculateStartAndEndValues(iLabels, iValueColumnHeight));

            int hieararchyIndex = - 1;

            for (int NRow = iCrosstabRowsOffset + 1; NRow < iCrosstabColumnsOffset; NRow++)
            {
                // The hierarchy column is found once, from the first row after the start row that
                // has a hierarchy tuple cell among columns 0 to the header column.
                if (hieararchyIndex < 0)
                {
                    for (int i = 0; i <= iHeaderColumnInCrosstab; i++)
                    {
                        if (Grid.Grid.getCell(i, NRow) is ICrTupleElementCell
                        && (Grid.Grid.getCell(i, NRow) as ICrTupleElementCell).IsHierarchyCell)
                            {
                            hieararchyIndex = i;
                            break;
                        }
                    }
                }

                // every iTotal or empty row will be ignored --> next row is possibly displayed as an Up or Down
                if (!Grid.Grid.getCell(iHeaderColumnInCrosstab, NRow).SemanticStyle.Equals(CrGenericSemanticCellStyle.TOTAL) &&
                    !Grid.Grid.getCell(iHeaderColumnInCrosstab, NRow).CellBelongsToNewLine())
                {
                    // Tracks the last kept row, so after the loop it names the row whose value
                    // becomes the end bar.
                    totalRow = NRow;
                    iLabels = GetLabels(crosstabRange, NRow);

                    if ((Grid.Grid.getCell(hieararchyIndex, NRow) as ICrTupleElementCell).DrillState.isTypeOf(CrGenericDrillState.EXPANDED))
                    {
                        iValueColumnHeight = GetCellValue(crosstabRange, iMeasureColIndex, NRow);
                        oValuesList.Add(CalculateStartAndEndValues(iLabels, iValueColumnHeight));
                    }
                    else
                    {
                        iValueColumnHeight = GetCellValue(crosstabRange, iMeasureColIndex, NRow);
                        oValuesList.Add (CalculateUpsAndDowns(iLabels, iValueColumnHeight));
                    }
                }
            }

            // If last row in crosstab is a total, we need this value as Start Value also.
            if (totalRow >= 0)
            {
                // Remove last entry, was Up or Down..
                oValuesList.RemoveAt(oValuesList.Count - 1);
                // ..add as Start-Value
                iValueColumnHeight = GetCellValue(crosstabRange, iMeasureColIndex, totalRow);
                oValuesList.Add(CalculateStartAndEndValues(iLabels, iValueColumnHeight));
            }

            // Convert List into object []
            object[,] helptableFormula = new object[oValuesList.Count, mHelpTableSize];

            int helpTableRow = 0;
            foreach (object[] row in oValuesList)
            {
                for (int helpTableCol = 0; helpTableCol < mHelpTableSize; helpTableCol++)
                {
                    helptableFormula[helpTableRow, helpTableCol] = row[helpTableCol];
                }
                helpTableRow++;
            }
            
            oValues = helptableFormula;
        }

        /// <summary>
        /// Returns 0 for an empty cell or a value that does not parse as a double, so such rows
        /// draw as zero-height steps.
        /// </summary>
        private double GetCellValue(IRange iCrosstabRange, int iColIndex, int iRowIndex)
        {
            double iResult = 0;
            object iObj = iCrosstabRange.GetCell(iColIndex, iRowIndex).Value2;
            if (iObj != null)
            { 
                Double.TryParse(System.Convert.ToString(iObj), out iResult);
                }
            
            return iResult;
        }

        /// <summary>
        /// Same steps as the hierarchy variant, except that every kept row after the first becomes
        /// an up/down step and only the first and last kept rows are full bars.
        /// </summary>
        private void CreateFormulaArrayWithoutHierarchy(
            EaRange iCrosstabRange,
            int iHeaderColumnInCrosstab,
            int iCrosstabRowsOffset,
            int iMeasureColIndex,
            out object[,] oValues)
        {
            IRange crosstabRange = iCrosstabRange.GetXlRange();
            int iCrosstabColumnsOffset = iCrosstabRange.GetHeight();
            

            List<object[]> oValuesList = new List<object[]>();


            Object[,] helptableFormula ;


            int totalRow = -1;

            // If first row in crosstab is a total, we need this value as next start value.
            if (Grid.Grid.getCell(iHeaderColumnInCrosstab, iCrosstabRowsOffset).SemanticStyle.Equals(CrGenericSemanticCellStyle.TOTAL))
            {
                totalRow = iCrosstabRowsOffset;
                iCrosstabRowsOffset++;
            }
            List<object> iLabels = GetLabels(crosstabRange, iCrosstabRowsOffset);
            double iValueColumnHeight = GetCellValue(crosstabRange, iMeasureColIndex, iCrosstabRowsOffset);

            // First value represents Start value
            oValuesList.Add(CalculateStartAndEndValues(iLabels, iValueColumnHeight));

            for (int NRow = iCrosstabRowsOffset + 1; NRow < iCrosstabColumnsOffset; NRow++)
            {
                // every iTotal or empty row will be ignored --> next row is possibly displayed as an Up or Down
                if (!Grid.Grid.getCell(iHeaderColumnInCrosstab, NRow).SemanticStyle.Equals(CrGenericSemanticCellStyle.TOTAL) &&
                    !Grid.Grid.getCell(iHeaderColumnInCrosstab, NRow).CellBelongsToNewLine())
                {
                    totalRow = NRow;
                    iLabels = GetLabels(crosstabRange, NRow);
                    iValueColumnHeight = GetCellValue(crosstabRange, iMeasureColIndex, NRow);

                    oValuesList.Add(CalculateUpsAndDowns(iLabels, iValueColumnHeight));
                }
            }

            // If last row in crosstab is a total, we need this value as Start Value also.
            if (totalRow >= 0)
            {
                // Remove last entry, was Up or Down..
                oValuesList.RemoveAt(oValuesList.Count - 1);
                // ..add as Start-Value
                iValueColumnHeight = GetCellValue(crosstabRange, iMeasureColIndex, totalRow);
                oValuesList.Add(CalculateStartAndEndValues(iLabels, iValueColumnHeight));
            }

            // Convert List into object []
            helptableFormula = new object[oValuesList.Count, mHelpTableSize];

            int helpTableRow = 0;
            foreach (object[] row in oValuesList)
            {
                for (int helpTableCol = 0; helpTableCol < mHelpTableSize; helpTableCol++)
                {
                    helptableFormula[helpTableRow, helpTableCol] = row[helpTableCol];
                }
                helpTableRow++;
            }

            oValues = helptableFormula;
        }

        /// <summary>
        /// Writes the labels and puts the whole value in the full-column slot, leaving the step
        /// columns null. It also resets the running height to this value, so later steps build from
        /// here.
        /// </summary>
        private object[] CalculateStartAndEndValues(List<object> iLabels, double iCurrentValue)
        {
            object[] ttParams = new object[mHelpTableSize];
            int posCol =  iLabels.Count - 1;
            for (int i = 0; i < iLabels.Count; i++)
            {
                ttParams[i] = iLabels[i];
            }
            ttParams[posCol + cHELP_TABLE_COLUMN] = iCurrentValue;
            mPreviousColumnHeight = iCurrentValue;
            return ttParams;
        }
        /// <summary>
        /// Splits one step into a transparent base plus visible segments, measured from the
        /// previous top. For example, previous 100 and current 30 gives invisible 100, up 30 and
        /// new top 130. Previous 100 and current -30 gives invisible 70, 30 in the down-positive
        /// slot and top 70. Previous 20 and current -50 crosses zero: invisible 0, -30 in the
        /// down-negative slot, 20 in the down-positive slot and top -30.
        /// </summary>
        private object[] CalculateUpsAndDowns(List<object> iLabels, double iCurrentValue)
        {
            double invisible = 0;
            double VUp = 0;
            double negVUp = 0;
            double VDown = 0;
            double negVDown = 0;

            if (iCurrentValue >= 0)
            {
                if (mPreviousColumnHeight >= 0)
                {
                    invisible = mPreviousColumnHeight;
                    VUp = iCurrentValue;
                    mPreviousColumnHeight = mPreviousColumnHeight + iCurrentValue;
                }
                else
                {
                    // The step starts below zero. If it ends above zero, it is drawn as a part
                    // above the axis and a part below, with no invisible base.
                    invisible = mPreviousColumnHeight + iCurrentValue;
                    if (invisible > 0)
                    {
                        VUp = invisible;
                        invisible = 0;
                        negVUp = mPreviousColumnHeight;
                        mPreviousColumnHeight = VUp;
                    }
                    else
                    {
                        // The step stays entirely below zero. The invisible base is the new top
                        // and the visible segment covers the distance back to the previous top.
                        negVUp = iCurrentValue * -1;
                        mPreviousColumnHeight = invisible;
                    }
                }
            }
            else
            {
                if (mPreviousColumnHeight < 0)
                {
                    invisible = mPreviousColumnHeight;
                    VDown = iCurrentValue;
                    mPreviousColumnHeight = mPreviousColumnHeight + iCurrentValue;
                }
                else
                {
                    invisible = mPreviousColumnHeight + iCurrentValue;
                    if (invisible < 0)
                    {
                        VDown = invisible;
                        invisible = 0;
                        negVDown = mPreviousColumnHeight;
                        mPreviousColumnHeight = VDown;
                    }
                    else
                    {
                        negVDown = iCurrentValue * -1;
                        mPreviousColumnHeight = invisible;
                    }
                }
            }
            // The label count decides where the value columns start, so every row in one table
            // must have the same number of labels.
            int posCol = iLabels.Count - 1;
            object[] ttParams = new object[mHelpTableSize];
            for (int i = 0; i < iLabels.Count; i++)
            {
                ttParams[i] = iLabels[i];
            }
            ttParams[posCol + cHELP_TABLE_INVISIBLE] = invisible;
            ttParams[posCol + cHELP_TABLE_UP_POSITIVE] = VUp;
            ttParams[posCol + cHELP_TABLE_UP_NEGATIVE] = negVUp;
            ttParams[posCol + cHELP_TABLE_DOWN_NEGATIVE] = VDown;
            ttParams[posCol + cHELP_TABLE_DOWN_POSITIVE] = negVDown;
            return ttParams;
        }
        private void ClearHelpWorksheet()
        {
            // Only cell contents are cleared. The hidden sheet itself stays for reuse.
            IWorksheet hrHelpWorksheet = Worksheet.Worksheet.Application.ActiveWorkbook.GetHiddenSheet(this.mKey.StringValue);
            if(hrHelpWorksheet != null)
            { 
            hrHelpWorksheet.GetCells().Clear();
            }
        }
        /// <summary>
        /// gets the point of the crosstab and gets all necessary informations for the creation of the data which is needed 
        /// for the creation of the waterfall charts.
        /// Before creation of the helptable and the values are written in the helptable the method ClearHelpWorksheet is called, because
        /// already in there could be some values from an old waterfall chart and so the new creation of a waterfall chart somehow 
        /// won't work
        /// </summary>
        /// <returns>The range with the finished calculated values of the helptable for the creation of the 
        /// waterfall charts.</returns>
        private IRange CalculateRangeForWaterfallChart()
        {
            // Uses the grid's full range, including fixed rows and columns. The builders skip the
            // fixed part using the fixed counts.
            EaRange crosstabRange = Grid.EaRange;
            IRange hrChartXlRange=null;

            
            EaItemHelpTable hrHelpTable = CreateHelpTableOnHiddenSheet(crosstabRange);
            if(hrHelpTable != null)
            {
                // Returns null when no help table was built. That null is then passed to
                // SetSourceData.
                hrChartXlRange = hrHelpTable.GetValuesRange();
                
            }
            return hrChartXlRange;
        }
        /// <summary>
        /// sets the upper left cell of the help table (which is needed for all the data of the calc)
        /// </summary>
        private void SetUpperLeftCellOfHelptable()
        {
            // Leaves the current upper-left cell unchanged when the hidden sheet does not exist
            // yet.
            IWorksheet hrHelpWorksheet2 = Worksheet.Worksheet.Application.ActiveWorkbook.GetHiddenSheet(this.mKey.StringValue);
            if (hrHelpWorksheet2 == null)
            { 
                return;
            }
            ClearHelpWorksheet();

            // The help table always starts at the hidden sheet's first cell, after the sheet has
            // been cleared.
            IRange nullXlRange = hrHelpWorksheet2.GetCells().GetCell(0, 0);
            EaRange hrHelptableRange = new EaRange();
                    hrHelptableRange.CreateFromXlRange(nullXlRange, EaSession.Instance.ActiveWbApplication);
                    this.mUpperLeftCellOfHelpTable = hrHelptableRange;
                    
            
        }
        private CrQvAxis GetAxis(CrQueryView iCrQv)
        {
            return iCrQv.GetAxis(CrQvAxis.AxisEnum.ROWS);
        }
        #endregion
    }
}
