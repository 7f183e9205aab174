/*
 * Adapts a slide's PowerPoint Shapes collection to IPaPptShapes, creating textboxes, tables,
 * charts and rectangles and returning them in the add-in's wrappers. For textboxes and charts,
 * coordinates given as NaN fall back to fixed default boxes. Chart creation and clipboard pasting
 * read the PowerPoint window placement first. If that window was maximized, they maximize it and
 * the active document window again afterward. Dispose releases the COM collection and clears the
 * reference.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.InteropServices;
using dramevel.ip.bi.pioneer.addins.ppt;
using dramevel.ip.bi.pioneer.addins.pptwrap;
using dramevel.ip.bi.pioneer.addins.xlwrap;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.powerpoint.main;
using dramevel.ip.bi.pioneer.powerpoint.utils;
using DrameVel.Cof.Framework.Utilities;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;

namespace dramevel.ip.bi.pioneer.powerpoint.ppt
{
    public class PaPptShapesWrap : IPaPptShapes
    {
        #region Members
        private Shapes mShapes;
        /// <summary>
        /// Default chart box: left 30, top 120, width 660, height 400. A new Rectangle is built on
        /// every read.
        /// </summary>
        private Rectangle ChartDefaultPosSize
        {
            get { return new Rectangle(30, 120, 660, 400); }

        }
        /// <summary>
        /// Default textbox box, with the same left and top as the chart box but only 400 wide and
        /// 100 high.
        /// </summary>
        private Rectangle TextboxDefaultPosSize
        {
            get { return new Rectangle(30, 120, 400, 100); }
        }
        #endregion
        #region Constructor

        public PaPptShapesWrap(Shapes cShapes)
        {
            mShapes = cShapes;
        }
        #endregion

        #region IPaPptShapes Members
        public IEnumerator GetEnumerator()
        {
            return mShapes.GetEnumerator();
        }

        public bool HasTitle
        {
            get
            {
                // Only msoTrue gives true; any other tri-state value gives false.
                if (mShapes.HasTitle == Microsoft.Office.Core.MsoTriState.msoTrue)
                {
                    return true;
                }
                return false;
            }
        }

        public IPaPptShape Title
        {
            get { return new PaPptShapeWrap(mShapes.Title); }
        }

        public IPaPptShape AddTextbox(float iLeft, float iTop, float iWidth, float iHeight)
        {
            // Each coordinate falls back on its own, so AddTextbox(NaN, 50, NaN, 20) yields left
            // 30, top 50, width 400, height 20.
            if (float.IsNaN(iLeft))
                iLeft = TextboxDefaultPosSize.Left;
            if (float.IsNaN(iTop))
                iTop = TextboxDefaultPosSize.Top;
            if (float.IsNaN(iWidth))
                iWidth = TextboxDefaultPosSize.Width;
            if (float.IsNaN(iHeight))
                iHeight = TextboxDefaultPosSize.Height;
            return new PaPptShapeWrap(mShapes.AddTextbox(Microsoft.Office.Core.MsoTextOrientation.msoTextOrientationHorizontal, iLeft, iTop, iWidth, iHeight));
        }

        public IPaPptTable AddTable(int iRows, int iCols, float iLeft, float iTop, float iWidth, float iHeight)
        {
            return AddTable(iRows, iCols, iLeft, iTop, iWidth, iHeight, string.Empty);
        }

        public IPaPptTable AddTable(int iRows, int iCols, float iLeft, float iTop, float iWidth, float iHeight, string iStyleId)
        {
            Shape cShape = mShapes.AddTable(iRows, iCols, iLeft, iTop, iWidth, iHeight);
            // The style is applied only when an id is given and differs from the table's current
            // one. The false argument tells ApplyStyle not to keep existing formatting.
            if (!string.IsNullOrEmpty(iStyleId) && cShape.Table.Style.Id != iStyleId)
                cShape.Table.ApplyStyle(iStyleId, false);
            // The helper runs after the style is chosen, so its formatting lands on top of that
            // style.
            new PaPptTableHelper().FormatTable(cShape);
            return new PaPptTableWrap(cShape);
        }

        public IPaPptChart AddChart(PaConstants.PaChartType iChartType, float iLeft, float iTop, float iWidth, float iHeight)
        {
            if (float.IsNaN(iLeft))
                iLeft = ChartDefaultPosSize.Left;
            if (float.IsNaN(iTop))
                iTop = ChartDefaultPosSize.Top;
            if (float.IsNaN(iWidth))
                iWidth = ChartDefaultPosSize.Width;
            if (float.IsNaN(iHeight))
                iHeight = ChartDefaultPosSize.Height;
            Microsoft.Office.Interop.Excel.Application XLApplication = null;
            try
            {                
                // If no Excel instance is registered, GetActiveObject throws, the exception is
                // swallowed, and XLApplication stays null.
                XLApplication = (Microsoft.Office.Interop.Excel.Application)Marshal.GetActiveObject("Excel.Application");
            }
            catch (Exception)
            {

            }
            bool? isExcelAlreadyRunning;
            // The helper receives the Excel instance, or null, before the chart is made and again
            // in finally. Its out flag is not read here.
            PaInteropUtils.AccessExcelProcessInit(XLApplication, out isExcelAlreadyRunning);           
            try
            {
                IPaPptDocumentWindow
                    pptDocActWindow = PaSession.Instance.PptApplication.ActiveWindow;
             
               // The placement is read before AddChart so the earlier window state can be compared
               // afterward. GetWindowPlacement requires length to hold the structure size first.
               WindowsApi.WINDOWPLACEMENT _pptAppPlacement = default;
                _pptAppPlacement.length = Marshal.SizeOf(_pptAppPlacement);
                WindowsApi.GetWindowPlacement(
                    (System.IntPtr)PaSession.Instance.PptApplication.Hwnd, ref _pptAppPlacement);

                Microsoft.Office.Interop.PowerPoint.Shape cShape = mShapes.AddChart(iChartType, iLeft, iTop, iWidth, iHeight);                
                // A showCmd of 3 is the Win32 maximized state. In that case the main window is
                // shown maximized again and the document window captured above is set to
                // maximized.
                if (_pptAppPlacement.showCmd == 3)
                {
                    WindowsApi.ShowWindow(PaSession.Instance.PptApplication.Hwnd, 
                        3);
                    pptDocActWindow.WindowState = PpWindowState.ppWindowMaximized;
                }
                return
                    new PaPptChartWrap(cShape);
            }
            finally
            {
                // This runs even when chart creation throws, so the Excel helper is called a
                // second time on every path.
                PaInteropUtils.AccessExcelProcessInit(XLApplication, out isExcelAlreadyRunning);
            }
        }

        /// <summary>
        /// Pastes the clipboard in the default format without an icon or link, and takes the first
        /// pasted shape. It restores a maximized window as AddChart does, then moves the shape to
        /// the default chart box. Any exception returns null instead of propagating.
        /// </summary>
        public IPaPptChart PasteChartFromClipboard()
        {
            try
            {
                IPaPptDocumentWindow
                    pptDocActWindow = PaSession.Instance.PptApplication.ActiveWindow;

                WindowsApi.WINDOWPLACEMENT _pptAppPlacement = default;
                _pptAppPlacement.length = Marshal.SizeOf(_pptAppPlacement);
                WindowsApi.GetWindowPlacement(
                    (System.IntPtr)PaSession.Instance.PptApplication.Hwnd, ref _pptAppPlacement);
                // The [1] picks the first shape of the returned range, because PowerPoint ranges
                // are 1-based.
                Shape cShape = mShapes.PasteSpecial(
                    PpPasteDataType.ppPasteDefault, Microsoft.Office.Core.MsoTriState.msoFalse,
                    "", 0, "", Microsoft.Office.Core.MsoTriState.msoFalse)[1];
                if (_pptAppPlacement.showCmd == 3)
                {
                    WindowsApi.ShowWindow(PaSession.Instance.PptApplication.Hwnd,
                        3);
                    pptDocActWindow.WindowState = PpWindowState.ppWindowMaximized;
                }
                // Whatever size the pasted shape had, it is placed at 30, 120 and resized to 660
                // by 400.
                if (cShape != null)
                {
                    cShape.Left = ChartDefaultPosSize.Left;
                    cShape.Top = ChartDefaultPosSize.Top;
                    cShape.Width = ChartDefaultPosSize.Width;
                    cShape.Height = ChartDefaultPosSize.Height;
                    return
                        new PaPptChartWrap(cShape);
                }
            }
            catch (Exception)
            {
                return null;
            }
            return null;            
        }

        public IPaPptShape AddShape(float iLeft, float iTop, float iWidth, float iHeight, Color iColor)
        {
            Shape cShape = mShapes.AddShape(Microsoft.Office.Core.MsoAutoShapeType.msoShapeRectangle, iLeft, iTop, iWidth, iHeight);
            cShape.Fill.Solid();
            // The fill expects the colour packed as 0x00BBGGRR, so the parts are repacked in that order.
            cShape.Fill.ForeColor.RGB = iColor.R | (iColor.G << 8) | (iColor.B << 16);
            return new PaPptShapeWrap(cShape);
        }

        public void SelectAll()
        {
            mShapes.SelectAll();
        }

        public IPaPptShapeRange Paste()
        {
            // Wraps the range returned by the paste; unlike PasteChartFromClipboard, failures
            // reach the caller.
            return new PaPptShapeRangeWrap(mShapes.Paste());
        }

        public IPaPptShapeRange Range(object iIndex)
        {
            return new PaPptShapeRangeWrap(mShapes.Range(iIndex));
        }

        public int Count
        {
            get { return mShapes.Count; }
        }

        public IPaPptShape this[int iIndex]
        {
            // Zero-based for callers and shifted by one for PowerPoint, so index Count - 1 is the
            // last shape.
            get { return new PaPptShapeWrap(mShapes[iIndex + 1]); }
        }

        public IPaPptShape this[string iName]
        {
            get {
                try
                {
                    // A null name, or any exception from the lookup, returns null. A successful
                    // lookup runs the named indexer twice.
                    return iName == null || mShapes[iName] == null ? null : new PaPptShapeWrap(mShapes[iName]);
                }
                catch
                {
                    return null;
                }
            }
        }
        #endregion

        #region IDisposable Members
        public void Dispose()
        {
            try
            {
                // A failed release is logged as an error and not rethrown. The field is cleared in
                // finally either way, so later calls on this wrapper meet a null collection.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(mShapes);
            }
            catch (System.Exception ex)
            {
                CoLogger.Write(ex.ToString(), CoLogger.Severity.Error);
            }
            finally
            {
                mShapes = null;
            }
        }
        #endregion
    }
}
