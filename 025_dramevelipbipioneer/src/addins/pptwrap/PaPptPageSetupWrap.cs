/*
 * Exposes the slide width and height of a PowerPoint PageSetup, read and written straight through
 * the held COM object, and releases that object on Dispose.
 */
using System;

using dramevel.ip.bi.pioneer.powerpoint.ppt;
using System.Runtime.InteropServices;
using dramevel.ip.bi.pioneer.addins.pptwrap;
using dramevel.ip.bi.pioneer.common.Logging;
using DrameVel.Cof.Interfaces.Logging;


namespace dramevel.ip.bi.pioneer.addins.pptwrap
{
    [Serializable]
    public class PaPptPageSetupWrap : IPaPptPageSetup
    {
        #region Constructor

        /// <summary>
        /// The COM object is excluded from serialization, so a deserialized copy holds null here
        /// and its SlideWidth and SlideHeight throw.
        /// </summary>
        [NonSerialized]
        private Microsoft.Office.Interop.PowerPoint.PageSetup mPageSetup;
        public PaPptPageSetupWrap(Microsoft.Office.Interop.PowerPoint.PageSetup cPageSetup)
        {
            mPageSetup = cPageSetup;
        }
        #endregion Constructor

        #region IPaPptPageSetup Members

        public float SlideWidth
        {
            get { return mPageSetup.SlideWidth; }
            set
            {
                mPageSetup.SlideWidth = value;
            }
        }

        public float SlideHeight
        {
            get { return mPageSetup.SlideHeight; }
            set
            {
                mPageSetup.SlideHeight = value;
            }
        }
        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            try
            {
                // A failed release is logged instead of thrown, and the field is cleared in every
                // case.
                Marshal.ReleaseComObject(mPageSetup);
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex.ToString(), CoLogger.Severity.Error);
            }
            finally
            {
                mPageSetup = null;
            }
        }

        #endregion
    }
}
