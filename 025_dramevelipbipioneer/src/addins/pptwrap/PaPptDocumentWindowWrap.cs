/*
 * Wraps one PowerPoint DocumentWindow behind IPaPptDocumentWindow so callers can read and change
 * its position, size and window state, reach its view and selection, and convert slide points to
 * screen pixels without touching interop types. Each member forwards straight to the held COM
 * window, and View and Selection build a fresh wrapper on every read. Dispose releases the COM
 * reference and clears the field, so the wrapper must not be used afterwards.
 */
using System;

using dramevel.ip.bi.pioneer.powerpoint.ppt;
using dramevel.ip.bi.pioneer.core.documents;
using dramevel.ip.bi.pioneer.core.office;
using Microsoft.Office.Interop.PowerPoint;
using System.Runtime.InteropServices;
using dramevel.ip.bi.pioneer.common.Logging;
using DrameVel.Cof.Interfaces.Logging;

namespace dramevel.ip.bi.pioneer.addins.pptwrap
{
    public class PaPptDocumentWindowWrap : IPaPptDocumentWindow
    {
        #region Constructor

        /// <summary>
        /// The only state in this wrapper. The constructor sets it and Dispose clears it, after
        /// which every member throws NullReferenceException.
        /// </summary>
        private DocumentWindow mDocumentWindow;

        public PaPptDocumentWindowWrap(DocumentWindow iDocumentWindow)
        {
            mDocumentWindow = iDocumentWindow;
        }
        #endregion Constructor

        #region IPaPptDocumentWindow Members

        public IPaPptView View
        {
            // A new PaPptViewWrap is created on every read, so two reads give two separate wrapper
            // objects.
            get { return new PaPptViewWrap(mDocumentWindow.View); }
        }

        public dramevel.ip.bi.pioneer.powerpoint.ppt.PpWindowState WindowState
        {
            // Converts between the add-in's PpWindowState and the interop enum by numeric value in
            // both directions, so the two enums must keep matching member values.
            get { return (dramevel.ip.bi.pioneer.powerpoint.ppt.PpWindowState)mDocumentWindow.WindowState; }
            set { mDocumentWindow.WindowState = (Microsoft.Office.Interop.PowerPoint.PpWindowState)value; }
        }

        public IPaPptSelection Selection
        {
            // Each read wraps the window's current Selection object in a new PaPptSelectionWrap.
            get { return new PaPptSelectionWrap(mDocumentWindow.Selection); }
        }

        public float Top
        {
            get { return mDocumentWindow.Top; }
            set
            {
                mDocumentWindow.Top = value;
            }
        }

        public float Left
        {
            get { return mDocumentWindow.Left; }
            set
            {
                mDocumentWindow.Left = value;
            }
        }

        public float Height
        {
            get { return mDocumentWindow.Height; }
            set
            {
                mDocumentWindow.Height = value;
            }
        }

        public float Width
        {
            get { return mDocumentWindow.Width; }
            set
            {
                mDocumentWindow.Width = value;
            }
        }

        /// <summary>
        /// Native window handle as reported by PowerPoint; read-only.
        /// </summary>
        public int HWND
        {

            get { return mDocumentWindow.HWND; }
        }

        public void Activate()
        {
            mDocumentWindow.Activate();
        }

        /// <summary>
        /// Converts a horizontal position in points to screen pixels through the window;
        /// PointsToScreenPixelsY does the same vertically.
        /// </summary>
        public int PointsToScreenPixelsX(float iX)
        {
            return mDocumentWindow.PointsToScreenPixelsX(iX);
        }

        public int PointsToScreenPixelsY(float iY)
        {
            return mDocumentWindow.PointsToScreenPixelsY(iY);
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            try
            {
                // A failed release is logged as an error rather than thrown, and the finally block
                // clears the field either way.
                Marshal.ReleaseComObject(mDocumentWindow);
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex.ToString(), CoLogger.Severity.Error);
            }
            finally
            {
                mDocumentWindow = null;
            }
        }

        #endregion
    }
}
