/*
 * Links a PowerPoint shape that holds an embedded OLE chart to its Excel workbook, and releases
 * those COM objects when done. ReconnectOLEChart fills the shared fields mChart, mDataSheet and
 * mExcelApplication from the shape's OLE object. GetAsXml and GetFullXml call InitExcelObjects
 * only while mChart is null, then return null. Dispose releases the cached COM references and
 * clears every field.
 */
#region

using System;
using System.Runtime.InteropServices;
using System.Xml;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.powerpoint.ppt;
using Microsoft.Office.Core;
using PowerPointApplication = Microsoft.Office.Interop.PowerPoint.Application;
using Shape = Microsoft.Office.Interop.PowerPoint.Shape;
using Slide = Microsoft.Office.Interop.PowerPoint.Slide;
using Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Interop.Excel;
using PowerPointChart = Microsoft.Office.Interop.PowerPoint.Chart;


#endregion

namespace dramevel.ip.bi.pioneer.addins.pptwrap
{
    public partial class PaPptChartWrap : IPaPptChart, IDisposable
    {

        /// <summary>
        /// Returns true once the chart, data sheet and Excel application are cached, or false if
        /// the second attempt throws.
        /// </summary>
        private bool ReconnectOLEChart()
        {
            Workbook dataWorkBook;
            try
            {
                // Execute the actions of the OLE object to activate its
                // contents and establish a connection to the OLE server service.
                dataWorkBook = mShape.OLEFormat.Object;
            }
            catch (Exception ex)
            {
                CoLogger.Write("Execute actions of OLE object to activate its contents..." + ex.Message, CoLogger.Severity.Information);
                // Runs the object's primary verb (0) to start the OLE server, so the retry below
                // can read the workbook.
                mShape.OLEFormat.DoVerb(0);
                CoLogger.Write("Connection to OLE server established: Chart recreated." + ex.Message, CoLogger.Severity.Information);
            }

            try
            {
                dataWorkBook = mShape.OLEFormat.Object;
                // Excel sheet indexes start at 1, so the first sheet is taken as the chart and the
                // second as the data worksheet.
                mChart = dataWorkBook.Sheets[1];
                mDataSheet = (Worksheet)dataWorkBook.Sheets[2];
                mExcelApplication = mChart.Application as Microsoft.Office.Interop.Excel.Application;
            }
            catch (Exception exc)
            {
                CoLogger.Write(exc.Message, CoLogger.Severity.Warning);
                // Fields set before the exception keep their new values; for example, mChart may
                // be set while mDataSheet is not.
                return false;
            }
            return true;
        }

        public void Select()
        {
            // msoTrue replaces the current selection with this shape instead of adding to it.
            mShape.Select(MsoTriState.msoTrue);
        }

        public XmlElement GetAsXml(XmlDocument iDocument)
        {
            // If pasted image is copied as link then we need to establish connection to the OLE object.
            if (mChart == null)
            {
                InitExcelObjects();
            }
            return null;
        }

        public XmlElement GetFullXml(XmlDocument iDocument)
        {
            // If pasted image is copied as link then we need to establish connection to the OLE object.
            if (mChart == null)
            {
                InitExcelObjects();
            }
            return null;
        }

        public void Dispose()
        {
            try
            {
                // All releases share one try, so an exception here skips the releases after it.
                Marshal.ReleaseComObject(mChartRange);
                Marshal.ReleaseComObject(mDataSheet);
                Marshal.ReleaseComObject(mChart);
                Marshal.ReleaseComObject(mShape);
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex.ToString(), CoLogger.Severity.Error);
            }
            finally
            {
                // Nulling in finally leaves mChart null even on error, so a later GetAsXml call
                // runs InitExcelObjects again.
                mChartRange = null;
                mDataSheet = null;
                mChart = null;
                mShape = null;
            }
        }

    }
}
