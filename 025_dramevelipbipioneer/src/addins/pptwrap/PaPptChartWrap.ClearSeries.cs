/*
 * Blanks the name and values of series on the wrapped chart, using late-bound calls on mChart.
 * ClearSeries empties one series by index. ClearSeriesAt calls it from the last series downward,
 * and ClearAllSeries calls ClearSeriesAt for each position from zero. Every method logs any
 * exception as an error instead of rethrowing it.
 */
using System;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.powerpoint.ppt;

namespace dramevel.ip.bi.pioneer.addins.pptwrap
{
    public partial class PaPptChartWrap : IPaPptChart, IDisposable
    {
        #region IPaPptChart Members
        public void ClearSeries(int iIndex)
        {
            dynamic oChart = mChart;
            dynamic oSeriesSeriesCollection = oChart.SeriesCollection(Type.Missing);
            try
            {
                // The index goes straight to Item, and an Excel series collection counts from 1.
                Microsoft.Office.Interop.Excel.Series oSeries = oSeriesSeriesCollection.Item(iIndex);
                oSeries.Name = "";
                oSeries.Values = "";
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex.Message, CoLogger.Severity.Error);
            }
        }

        public void ClearAllSeries()
        {
            dynamic oChart = mChart;
            dynamic oSeriesSeriesCollection = oChart.SeriesCollection(Type.Missing);
            try
            {
                for (int iSeries = 0; iSeries < oSeriesSeriesCollection.Count; iSeries++)
                {
                    // The first pass, with 0, clears indexes Count down to 1, and later passes
                    // repeat this on the higher indexes.
                    ClearSeriesAt(iSeries);
                }
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex.Message, CoLogger.Severity.Error);
            }
        }

        public void ClearSeriesAt(int iIndex)
        {
            try
            {
                dynamic oChart = mChart;
                dynamic oSeriesSeriesCollection = oChart.SeriesCollection(Type.Missing);
                if (oSeriesSeriesCollection != null)
                {
                    if (oSeriesSeriesCollection.Count > 0)
                    {
                        // Clears each series above iIndex, last first: with Count 3 and iIndex 1,
                        // it clears 3, then 2, and keeps 1.
                        for (int iSeries = (int)oSeriesSeriesCollection.Count; iSeries > iIndex; iSeries--)
                        {
                            ClearSeries(iSeries);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex.Message, CoLogger.Severity.Error);
            }

        }
        #endregion

    }
}
