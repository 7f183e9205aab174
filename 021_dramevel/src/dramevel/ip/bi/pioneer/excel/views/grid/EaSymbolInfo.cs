namespace dramevel.ip.bi.pioneer.excel.views.grid
{
    /// <summary>
    /// class carrying point informations about the epression symbol
    /// </summary>
    public class EaSymbolInfo
    {
        private int mColumn;

        /// <summary>
        /// The column of the epression symbol
        /// </summary>
        public int Column
        {
            get { return mColumn; }
            set { mColumn = value; }
        }

        private int mRow;

        /// <summary>
        /// The row of the epression symbol
        /// </summary>
        public int Row
        {
            get { return mRow; }
            set { mRow = value; }
        }


        private bool mRightAligned;

        /// <summary>
        /// True if symbol is right-aligned, false if left aligned
        /// </summary>
        public bool RightAligned
        {
            get { return mRightAligned; }
            set { mRightAligned = value; }
        }

        /// <summary>
        /// RightAligned starts as false, meaning left aligned, until it is set.
        /// </summary>
        public EaSymbolInfo(int iCol, int iRow)
        {
            mColumn = iCol;
            mRow = iRow;
        }
    }
}
