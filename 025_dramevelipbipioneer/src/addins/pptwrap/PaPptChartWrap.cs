/*
 * Presents the chart inside a PowerPoint shape through typed properties for its style, chart type,
 * plot direction, colour and legend position. Chart calls go through the late-bound mChart field,
 * so a missing member or a COM failure only appears as an exception at run time. Each getter and
 * setter catches any exception and logs it at error severity through CoLogger. A failed getter
 * then returns a fixed default, and a failed setter leaves the chart unchanged, so callers see the
 * failure only in the log. IsAO20Chart reads the shape rather than the chart.
 */
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.chart;
using dramevel.ip.bi.pioneer.powerpoint.ppt;
using dramevel.ip.bi.pioneer.powerpoint.utils;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.PowerPoint;
using System;

namespace dramevel.ip.bi.pioneer.addins.pptwrap
{
    public partial class PaPptChartWrap : IPaPptChart, IDisposable
    {
        /// <summary>
        /// Shape whose HasChart flag IsAO20Chart checks.
        /// </summary>
        private Microsoft.Office.Interop.PowerPoint.Shape mShape;
        /// <summary>
        /// Declared dynamic, so every member access on it is resolved at run time; a wrong member
        /// name or a COM error surfaces as an exception that the accessors below catch.
        /// </summary>
        private dynamic mChart;
        private Worksheet mDataSheet;
        private Range mChartRange;
        private Microsoft.Office.Interop.Excel.Application mExcelApplication;
        private bool mIsExcel2010Chart;

        #region Properties
        #region Properties that are Microsoft.Office.Interop.Excel.Chart


        /// <summary>
        /// True only when the shape reports HasChart as msoTrue; msoFalse or any other tri-state
        /// value gives false.
        /// </summary>
        public bool IsAO20Chart
        {
            get
            {
                bool isAO20Chart = false;
                if (mShape.HasChart == Microsoft.Office.Core.MsoTriState.msoTrue)
                {
                    isAO20Chart = true;
                }
                return isAO20Chart;
            }
        }

        public int ChartStyle
        {
            get
            {
                try
                {
                    // The int conversion of the dynamic result happens inside the try, so a failed
                    // call or a failed conversion both reach the catch.
                    return (int)mChart.ChartStyle;
                }
                catch (Exception err)
                {
                    CoLogger.Write("Cannot get chart property ChartStyle: " + err.Message,
                       CoLogger.Severity.Error,
                       null);
                    // Fallback when the style cannot be read; the caller cannot tell it apart from
                    // a chart whose real style is 2.
                    return 2;
                }
            }
            set
            {
                try
                {
                    // The int is passed to the chart as is; no range check is made here, so any
                    // rejection comes back as an exception and is only logged.
                    mChart.ChartStyle = value;
                }
                catch (Exception err)
                {
                    CoLogger.Write("Cannot set chart property ChartStyle: " + err.Message,
                       CoLogger.Severity.Error,
                       null);
                    return;
                }
            }
        }

        public PaConstants.PaChartType ChartType
        {
            get
            {
                try
                {
                    // Converted by numeric value, so the result matches the chart only as far as
                    // PaChartType and the chart's own type numbers line up; an integer with no
                    // named member still converts without error.
                    return (PaConstants.PaChartType)mChart.ChartType;
                }
                catch (Exception err)
                {
                    CoLogger.Write("Cannot get chart property ChartType: " + err.Message,
                        CoLogger.Severity.Error,
                        null);
                    // On failure the getter reports a clustered column chart whatever the real
                    // type is.
                    return PaConstants.PaChartType.xlColumnClustered;
                }
            }
            set
            {
                try
                {
                    // Converted back by numeric value to XlChartType before the assignment.
                    mChart.ChartType = (XlChartType)value;
                }
                catch (Exception err)
                {
                    CoLogger.Write("Cannot set chart property ChartType: " + err.Message,
                        CoLogger.Severity.Error,
                        null);
                    return;
                }
            }
        }

        public CrChartPlotByType PlotBy
        {
            get
            {
                try
                {
                    // Only xlRows counts as rows; every other PlotBy value is reported as columns.
                    if (mChart.PlotBy == XlRowCol.xlRows)
                    {
                        return CrChartPlotByType.xlRows;
                    }
                    else
                    {
                        return CrChartPlotByType.xlColumns;
                    }
                }
                catch (Exception err)
                {
                    CoLogger.Write("Cannot get chart property PlotBy: " + err.Message,
                        CoLogger.Severity.Error,
                        null);
                    return CrChartPlotByType.xlColumns;
                }
            }
            set
            {
                try
                {

                    // Mirrors the getter: any value other than xlRows is written as xlColumns.
                    if (value == CrChartPlotByType.xlRows)
                    {
                        mChart.PlotBy = XlRowCol.xlRows;
                    }
                    else
                    {
                        mChart.PlotBy = XlRowCol.xlColumns;
                    }
                }
                catch (Exception err)
                {
                    CoLogger.Write("Cannot set chart property PlotBy: " + err.Message,
                        CoLogger.Severity.Error,
                        null);
                    return;
                }
            }
        }

        public int ChartColor
        {
            get
            {
                try
                {
                    return (int)mChart.ChartColor;
                }
                catch (Exception err)
                {
                    CoLogger.Write("Cannot get chart property ChartColor: " + err.Message,
                        CoLogger.Severity.Error,
                        null);
                    // Same fallback number as ChartStyle, returned when the colour cannot be read.
                    return 2;
                }
            }
            set
            {
                try
                {
                    mChart.ChartColor = value;
                }
                catch (Exception err)
                {
                    CoLogger.Write("Cannot set chart property ChartColor: " + err.Message,
                        CoLogger.Severity.Error,
                        null);
                    return;
                }
            }
        }

        public CrChartLegendPosition LegendPosition
        {
            get
            {
                try
                {
                    // Read through the Legend object, so any failure while reaching the legend or
                    // its position also falls back to the right-hand position below.
                    return (CrChartLegendPosition)mChart.Legend.Position;
                }
                catch (Exception err)
                {
                    CoLogger.Write("Cannot get chart property LegendPosition: " + err.Message,
                       CoLogger.Severity.Error,
                       null);
                    return CrChartLegendPosition.xlLegendPositionRight;
                }
            }
            set
            {
                try
                {
                    // A chart without a legend is left untouched; the setter does not switch the
                    // legend on, so in that case the requested position is dropped and nothing is
                    // logged.
                    if (mChart.HasLegend)
                    {
                        mChart.Legend.Position = (XlLegendPosition)value;
                    }
                }
                catch (Exception err)
                {
                    CoLogger.Write("Cannot set chart property Legend.Position: " + err.Message,
                        CoLogger.Severity.Error,
                        null);
                    return;
                }
            }

        }

        #endregion
        #endregion
    }
}
