/*
 * Wraps one Excel pane so that each property read or write runs inside the session's office
 * accessor, through AccessXlReturn for getters and AccessXlVoid for setters; the wrapper holds
 * only the interop pane reference given at construction.
 */
using dramevel.ip.bi.pioneer.excel.xl;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.main;

namespace dramevel.ip.bi.pioneer.addins.xlwrap
{
    public class PaneWrap : IPane
    {
        private Microsoft.Office.Interop.Excel.Pane mXlPane;

        public PaneWrap(Microsoft.Office.Interop.Excel.Pane iPane)
        {
            mXlPane = iPane;
        }


        #region IPane Members

        public int Index
        {
            get { return GetOfficeAccessor().AccessXlReturn<int>(delegate() { return mXlPane.Index; }); }
        }

        public int ScrollColumn
        {
            // ScrollColumn and ScrollRow are Excel's 1-based numbers of the leftmost column and
            // top row shown in the pane; setting them scrolls the pane.
            get { return GetOfficeAccessor().AccessXlReturn<int>(delegate() { return mXlPane.ScrollColumn; }); }
            set { GetOfficeAccessor().AccessXlVoid(delegate() { mXlPane.ScrollColumn = value; }); }
        }

        public int ScrollRow
        {
            get { return GetOfficeAccessor().AccessXlReturn<int>(delegate() { return mXlPane.ScrollRow; }); }
            set { GetOfficeAccessor().AccessXlVoid(delegate() { mXlPane.ScrollRow = value; }); }
        }

        public IRange VisibleRange
        {
            // Each read builds a new RangeWrap, so two reads give distinct wrapper objects.
            get { return GetOfficeAccessor().AccessXlReturn<IRange>(delegate() { return new RangeWrap(mXlPane.VisibleRange); }); }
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
