/*
 * Exposes Excel's pane collection to the framework, wrapping each pane in a PaneWrap and running
 * every access through the session's office accessor.
 */
using System;
using dramevel.ip.bi.pioneer.excel.xl;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.main;

namespace dramevel.ip.bi.pioneer.addins.xlwrap
{
    public class PanesWrap : IPanes
    {
        private Microsoft.Office.Interop.Excel.Panes mXlPanes;

        public PanesWrap(Microsoft.Office.Interop.Excel.Panes iPanes)
        {
            mXlPanes = iPanes;
        }

        #region IPanes Members

        public int Count
        {
            get { return GetOfficeAccessor().AccessXlReturn<int>(delegate() { return mXlPanes.Count; }); }
        }

        public IPane this[int Index]
        {
            // The indexer is 0-based while Excel's Panes collection is 1-based, so index 0 reads
            // pane 1; valid indexes run from 0 to Count - 1.
            get { return GetOfficeAccessor().AccessXlReturn<IPane>(delegate() { return new PaneWrap(mXlPanes[Index + 1]); }); }
        }

        #endregion

        #region private methods
        /// <summary>
        /// Helper method to return the office accessor
        /// </summary>
        private CrOfficeAccessor GetOfficeAccessor()
        {
            return CrSession.Instance.OfficeAccessor;
        }
        #endregion
    }
}
