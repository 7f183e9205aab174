/*
 * Manages the series and the backing Excel data of a PowerPoint chart shape held in mShape.
 * InitExcelObjects picks the connection path and sets the shared state (mChart, mExcelApplication,
 * mDataSheet, mIsExcel2010Chart) that the series methods and TerminateExcelObjects then rely on,
 * so it has to run before them. Series removal walks the collection from the last item downward.
 * Several methods catch exceptions and log or discard them instead of rethrowing. The shape
 * properties return fallback values when no shape is attached.
 */
using System;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.PowerPoint;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.powerpoint.main;
using dramevel.ip.bi.pioneer.powerpoint.ppt;
using Application = Microsoft.Office.Interop.PowerPoint.Application;
using Marshal = System.Runtime.InteropServices.Marshal;

namespace dramevel.ip.bi.pioneer.addins.pptwrap
{
    public partial class PaPptChartWrap : IPaPptChart, IDisposable
    {
        public void RemoveAllSeriesAt(int iIndex)
        {
            dynamic seriesCollection = mChart.SeriesCollection(Type.Missing);
            try
            {
                if (seriesCollection != null && seriesCollection.Count > 0)
                {
                    int count = (int)seriesCollection.Count;
                    // Deletes from the last series down to index iIndex + 1, so the indices of
                    // series not yet visited stay valid. With five series and iIndex 2, items 5, 4
                    // and 3 are deleted and the first two remain. An iIndex at or above the count
                    // deletes nothing.
                    for (int i = count; i > iIndex; --i)
                    {
                        seriesCollection.Item(i).Delete();
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged at verbose level and not rethrown, so callers get no signal
                // that deletion stopped partway.
                CoLogger.Write(ex.Message, CoLogger.Severity.Verbose, null);
            }
        }


        private void AddBubbleChartSeries(string iSeriesName, Object iXValue, Object iValue, Object iBubbleSize)
        {
            // NewSeries appends an empty series to the chart, and its name, X values, Y values and
            // bubble sizes are then assigned one by one.
            Microsoft.Office.Interop.Excel.Series series = mChart.SeriesCollection(Type.Missing).NewSeries();
            series.Name = iSeriesName;
            series.XValues = iXValue;
            series.Values = iValue;
            series.BubbleSizes = iBubbleSize;
        }

        public void RemoveAllSeries()
        {
            dynamic seriesCollection = mChart.SeriesCollection(Type.Missing);
            try
            {
                int count = (int)seriesCollection.Count;
                // Deletes from the highest index downward, and any exception ends the loop and is
                // discarded.
                for (int i = count; i > -1; --i)
                {
                    seriesCollection.Item(i).Delete();
                }
            }
            catch (Exception ex)
            {

            }
        }


        public string ShapeId
        {
            get
            {
                // Returns the PowerPoint shape id as text, or null when no shape is attached.
                if (mShape != null)
                    return mShape.Id.ToString();
                else
                    return null;
            }
        }


        public int ShapeIndex
        {
            get
            {
                // The index comes from a PaPptShapeWrap built around the shape, and -1 signals
                // that no shape is attached.
                if (mShape != null)
                    return new PaPptShapeWrap(mShape).Index;
                else
                    return -1;
            }
        }

        public string ShapeName
        {
            get
            {
                if (mShape != null)
                    return mShape.Name;
                else
                    return null;
            }
            set
            {
                // Setting a name with no shape attached is silently ignored.
                if (mShape != null)
                    mShape.Name = value;
            }
        }

        public bool InitExcelObjects()
        {
            // Native charts (HasChart true) are flagged with mIsExcel2010Chart, which
            // TerminateExcelObjects checks before touching the embedded workbook. Other shapes
            // take the OLE path.
            if (mShape.HasChart == MsoTriState.msoTrue)
            {
                mIsExcel2010Chart = true;
                return ReconnectChart();
            }
            else
            {
                return ReconnectOLEChart();
            }
        }

        public void TerminateExcelObjects()
        {
            try
            {
                if (mIsExcel2010Chart)
                {
                    Microsoft.Office.Interop.Excel.Workbook dataSheet = mShape.Chart.ChartData.Workbook as Microsoft.Office.Interop.Excel.Workbook;
                    if (dataSheet != null)
                    {
                        // PowerPoint is activated before Excel is quit or the workbook window is
                        // closed.
                        PaSession.Instance.PptApplication.Activate();
                        if (dataSheet.Application.Workbooks.Count == 0)
                        {
                            // if no workbook is open - close the application
                            dataSheet.Application.Quit();
                        }
                        else if ((dataSheet.Worksheets.Count == 1 && dataSheet.Worksheets[1].Equals(mDataSheet)))
                        {
                            // Runs only when the data workbook holds a single worksheet and it is
                            // the one captured as mDataSheet. Passing 0 as SaveChanges closes the
                            // window without saving.
                            dataSheet.Windows[1].Close(0, Type.Missing, Type.Missing);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex.Message, CoLogger.Severity.Error, null);
            }
        }


        private bool ReconnectChart()
        {
            // mChart is assigned before the workbook lookup, so the series methods still have a
            // chart even when this method returns false.
            mChart = mShape.Chart;

            Microsoft.Office.Interop.Excel.Workbook dataSheet = null;
            try
            {
                dataSheet = mShape.Chart.ChartData.Workbook as Microsoft.Office.Interop.Excel.Workbook;
                mExcelApplication = dataSheet.Application;
            }
            catch (Exception sx)
            {
                // Excel instance may be broken
                try
                {
                    // Activating the chart will bring the Excel instance back alive.
                    mShape.Chart.ChartData.Activate();
                    dataSheet = mShape.Chart.ChartData.Workbook as Microsoft.Office.Interop.Excel.Workbook;
                    // No need to set mExcelApplication since the instance now points to a live Excel instance.
                }
                catch (Exception ed)
                {
                    // Downgrade logging level as this is likely to happen for charts without underlying source data
                    CoLogger.Write(ed.Message, CoLogger.Severity.Warning, null);
                }
            }

            // Null here means both lookups failed or the result was not an Excel workbook.
            // mDataSheet is then left unchanged.
            if (dataSheet == null)
                return false;

            try
            {
                mExcelApplication = dataSheet.Application;
                // Only the first worksheet is taken as the chart's data sheet, and
                // TerminateExcelObjects later compares against it.
                mDataSheet = dataSheet.Worksheets[1] as Worksheet;
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex.Message, CoLogger.Severity.Warning, null);
                return false;
            }
            return true;
        }
    }
}
