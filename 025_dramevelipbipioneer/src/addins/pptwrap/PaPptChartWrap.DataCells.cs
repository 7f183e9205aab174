/*
 * Wraps a PowerPoint chart shape so callers can read and write its category label level and fill
 * its embedded data sheet. The constructor caches the shape and its chart in mShape and mChart,
 * which every other member here reads. Both data-writing methods follow the same sequence:
 * InitExcelObjects must succeed first, then AccessExcelProcessInit runs before any worksheet
 * access. AccessExcelProcessFinalize and TerminateExcelObjects always run last, in a finally
 * block. SetDataCells then either rebuilds the chart's series itself for bubble charts or writes a
 * rectangular block and points the chart at it through ChartWizard.
 */
using DrameVel.Cof.Interfaces.Office;
using System;
using System.Collections.Generic;
using System.Globalization;
using PowerPointShape = Microsoft.Office.Interop.PowerPoint.Shape;
using PowerPointSlide = Microsoft.Office.Interop.PowerPoint.Slide;
using Excel = Microsoft.Office.Interop.Excel;
using dramevel.ip.bi.pioneer.powerpoint.main;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.common;
using dramevel.ip.bi.pioneer.common.Logging;
using System.Threading;
using dramevel.ip.bi.pioneer.powerpoint.ppt;
using dramevel.ip.bi.pioneer.core.chart;
using dramevel.ip.bi.pioneer.powerpoint.utils;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.addins.ppt;

namespace dramevel.ip.bi.pioneer.addins.pptwrap
{
    public partial class PaPptChartWrap : IPaPptChart, IDisposable
    {
        /// <summary>
        /// The chart property is only read or written when the running Office is 2013 or later.
        /// Otherwise the getter reports the unsupported level, and the setter leaves the chart
        /// unchanged without logging anything.
        /// </summary>
        public CrChartCategoryLabelLevel CategoryLabelLevel
        {
            get
            {
                try
                {
                    if (CrCofGlobals.CofApplication != null
                        && CrCofGlobals.CofApplication.OfficeVersion >= OfficeVersionEnum.Office2013)
                    {
                        // The chart's Excel enum value is cast straight to the wrapper enum, so
                        // both enums are expected to share numeric values.
                        return (CrChartCategoryLabelLevel)mChart.CategoryLabelLevel;
                    }
                    return CrChartCategoryLabelLevel.xlCategoryLabelLevelUnsuported;
                }
                catch (Exception exc)
                {
                    CoLogger.Write("Cannot get chart property CategoryLabelLevel: " + exc.Message, CoLogger.Severity.Error);
                    return CrChartCategoryLabelLevel.xlCategoryLabelLevelUnsuported;
                }
            }

            set
            {
                try
                {
                    if (CrCofGlobals.CofApplication != null
                        && CrCofGlobals.CofApplication.OfficeVersion >= OfficeVersionEnum.Office2013)
                    {
                        mChart.CategoryLabelLevel = (Excel.XlCategoryLabelLevel)value;
                    }
                }
                catch (Exception exc)
                {
                    CoLogger.Write("Cannot set Chart CategoryLabelLevel property. " + exc.Message, CoLogger.Severity.Error);
                }
            }
        }

        /// <summary>
        /// Assumes the shape holds a chart, because its Chart object is fetched once and kept for
        /// the wrapper's lifetime.
        /// </summary>
        public PaPptChartWrap(PowerPointShape iShape)
        {
            this.mShape = iShape;
            this.mChart = iShape.Chart;
        }

        public IPaPptSlide Slide
        {
            get
            {
                // Each read creates a new slide wrapper around the shape's parent.
                return (new PaPptSlideWrap((PowerPointSlide)mShape.Parent));
            }
        }

        /// <summary>
        /// Row and column are zero-based and are shifted to Excel's one-based cells, so (0, 0)
        /// writes A1. The value goes through FormulaLocal, so it is read like user input in the
        /// local formula language. If the Excel objects cannot be opened, the call returns
        /// silently.
        /// </summary>
        public void SetDataCell(int iRow, int iCol, object iValue)
        {
            if (!InitExcelObjects())
            {
                return;
            }

            bool? screenUpdating = null;
            try
            {
                PaInteropUtils.AccessExcelProcessInit(this.mExcelApplication, out screenUpdating);

                ((Excel.Range)this.mDataSheet.Cells[iRow + 1, iCol + 1]).FormulaLocal =  iValue;
            }
            finally
            {
                // Restores the Excel state that was saved during init, whether or not the write
                // succeeded.
                PaInteropUtils.AccessExcelProcessFinalize(this.mExcelApplication, screenUpdating);

                TerminateExcelObjects();
            }
        }

        /// <summary>
        /// Used only to choose the error text when the data sheet cannot be opened. A null chart
        /// makes the nullable cast throw, and the catch turns that into false.
        /// </summary>
        private bool IsOffice2016ChartType()
        {
            try
            {
                PaConstants.PaChartType chartType = (PaConstants.PaChartType)mChart?.ChartType;
                return (chartType == PaConstants.PaChartType.FUNNEL
                        || chartType == PaConstants.PaChartType.BOXWHISKER
                        || chartType == PaConstants.PaChartType.HISTOGRAM
                        || chartType == PaConstants.PaChartType.HISTOGRAM1
                        || chartType == PaConstants.PaChartType.PARETOLINE
                        || chartType == PaConstants.PaChartType.TREEMAP
                        || chartType == PaConstants.PaChartType.SUNBURST);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// iValues is written as a block starting at A1. iRowsOffset and iColsOffset give how many
        /// leading rows and columns hold labels rather than data. iNumberFormats is applied to the
        /// same block, so it should have the same shape as iValues.
        /// </summary>
        public void SetDataCells(Object[,] iValues, string[,] iNumberFormats, int iRowsOffset, int iColsOffset)
        {
            if (!InitExcelObjects())
            {
                // Failing to open the data sheet is reported through the session messenger instead
                // of an exception, and nothing is written.
                CoMessengerConfig messengerConfig;

                if (this.IsOffice2016ChartType())
                {
                    var message = CoLanguageOptions.GetLocalizedText("msg.chart.UnsupportedChartType",
                        "Refresh of Chart '{0}' prevented. Office 2016 chart types like Waterfall, Histogram, " +
                        "Pareto, Box & Whisker, Treemap or Sunburst are not supported. For more information, please have a look at SAP Note 2664980.",
                        this.mShape.Name);

                    messengerConfig = new CoMessengerConfig(CoeMessageType.Error, message);
                }
                else
                {
                    int messageID = 111014;
                    messengerConfig = new CoMessengerConfig(CoeMessageType.Error, messageID);
                }

                PaSession.Instance.Messenger.Add(messengerConfig, (string)null);

                return;
            }

            CultureInfo originalCulture = Thread.CurrentThread.CurrentCulture;
            bool? screenUpdating = null;


            try
            {
                PaInteropUtils.AccessExcelProcessInit(this.mExcelApplication, out screenUpdating);

                int rowUser = iValues.GetLength(0);
                int colUser = iValues.GetLength(1);
                {
                    // The thread culture is switched to en-US while values and formats are pushed
                    // through interop. The finally block restores it even if an exception occurs.
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

                    int chartTypeAsInt = (int)(this.mChart.ChartType);

                    if (chartTypeAsInt == (int)Excel.XlChartType.xlBubble
                        || chartTypeAsInt == (int)Excel.XlChartType.xlBubble3DEffect)
                    {
                        // We do not use the actual input range for a bubble chart. Instead we simply add a series for each
                        // provided input row.

                        this.RemoveAllSeries();
                        // Label rows above iRowsOffset are skipped, and each remaining row becomes
                        // one series.
                        for (int row = iRowsOffset; row < rowUser; row++)
                        {
                            string seriesName = "";
                            for (int col = 0; col < iColsOffset; col++)
                            {
                                // The label columns are joined without a separator. For example,
                                // iColsOffset 2 with "A" and " B " gives "A B " before trimming.
                                seriesName += iValues[row, col];
                            }
                            seriesName = seriesName.Trim();
                            // A leading apostrophe, Excel's text-entry prefix, is dropped, so
                            // "'Q1" becomes "Q1".
                            if (!string.IsNullOrEmpty(seriesName) && seriesName[0] == '\'')
                            {
                                seriesName = seriesName.Remove(0, 1);
                            }
                            // The three cells right after the label columns are passed on, so each
                            // row needs at least iColsOffset + 3 columns.
                            this.AddBubbleChartSeries(seriesName,
                                                      iValues[row, iColsOffset],
                                                      iValues[row, iColsOffset + 1],
                                                      iValues[row, iColsOffset + 2]);
                        }
                    }
                    else
                    {
                        // Old contents are cleared first so that a smaller new block leaves no
                        // stale cells around it.
                        this.mDataSheet.Cells.ClearContents();

                        Excel.Range topLeft = this.mDataSheet.Cells[1, 1];
                        Excel.Range bottomRight = this.mDataSheet.Cells[rowUser, colUser];
                        Excel.Range target = (Excel.Range)this.mDataSheet.get_Range(topLeft, bottomRight);

                        target.Value2 = iValues;
                        target.NumberFormatLocal = iNumberFormats;

                        // A single cell cannot form a source range. The chart is reset with zero
                        // category-label columns, and its first series is then cleared.
                        if (rowUser == 1 && colUser == 1)
                        {
                            this.mChart.ChartWizard(Type.Missing, Type.Missing, Type.Missing,
                                    Type.Missing,
                                    0,
                                    Type.Missing, Type.Missing, Type.Missing,
                                    Type.Missing, Type.Missing, Type.Missing);

                            this.ClearSeriesAt(1);
                        }
                        else if (this.mIsExcel2010Chart)
                        {
                            // Office 2010: pass the source as an address string.

                            string sourceStr = "='" + target.Worksheet.Name + "'!" + target.get_Address(rowUser, colUser, Excel.XlReferenceStyle.xlA1);
                            CoLogger.Write("The address for the chart is: " + sourceStr + " ", CoLogger.Severity.Verbose);
                            // The fifth and sixth ChartWizard arguments are CategoryLabels and
                            // SeriesLabels, so the offsets tell Excel how many label columns and
                            // rows to use.
                            this.mChart.ChartWizard(sourceStr,
                                    Type.Missing, Type.Missing, Type.Missing,
                                    iColsOffset, //columns
                                    iRowsOffset, //rows
                                    Type.Missing, Type.Missing, Type.Missing,
                                    Type.Missing, Type.Missing);
                        }
                        else
                        {
                            // Outside Office 2010, the range object itself is passed as the
                            // source.
                            this.mChart.ChartWizard(target,
                                    Type.Missing, Type.Missing, Type.Missing,
                                    iColsOffset, //columns
                                    iRowsOffset, //rows
                                    Type.Missing, Type.Missing, Type.Missing,
                                    Type.Missing, Type.Missing);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // The failure is logged and rethrown, and the finally block still restores state
                // and refreshes the chart.
                CoLogger.Write(exc.Message, CoLogger.Severity.Warning);
                throw;
            }
            finally
            {
                PaInteropUtils.AccessExcelProcessFinalize(this.mExcelApplication, screenUpdating);

                // hack to enforce refresh
                this.mShape.Left -= 1;
                // Moving the shape left and back by one point leaves its position unchanged.
                this.mShape.Left += 1;
                this.mChart.Refresh();

                Thread.CurrentThread.CurrentCulture = originalCulture;

                // Releasing the Excel objects comes last, after every use of the chart and the
                // sheet.
                TerminateExcelObjects();
            }
        }
    }
}
