using System;
using dramevel.ip.bi.pioneer.core.logging;
using dramevel.ip.bi.pioneer.powerpoint.ppt;



namespace dramevel.ip.bi.pioneer.powerpoint.utils
{
    /// <summary>
    /// Serializable address and content of a table cell
    /// </summary>
    [Serializable]
    public class PaSelectedCell
    {
        #region *** variables ***
        /// <summary>
        /// Key to identify the cell in cache
        /// </summary>
        private string mKey = "";

        /// <summary>
        /// Parent shape name of the cell
        /// </summary>
        private string mParentShapeName = "";

        /// <summary>
        /// Parent shape ID of the cell
        /// </summary>
        private string mParentShapeId = "";

        /// <summary>
        /// Row of the cell
        /// </summary>
        private int mRow;

        /// <summary>
        /// Column of the cell
        /// </summary>
        private int mCol;

        #endregion ********** variables **********

        #region *** Typed attributes ***
        /// <summary>
        /// Gets or sets the Key
        /// </summary>
        public string Key
        {
            get { return mKey; }
            set { mKey = value; }
        }

        /// <summary>
        /// Gets or sets the ParentShapeId
        /// </summary>
        public string ParentShapeId
        {
            get { return mParentShapeId; }
            set { mParentShapeId = value; }
        }

        /// <summary>
        /// Gets or sets the ParentShapeName
        /// </summary>
        public string ParentShapeName
        {
            get { return mParentShapeName; }
            set { mParentShapeName = value; }
        }

        /// <summary>
        /// Gets or sets the row
        /// </summary>
        public int Row
        {
            get { return mRow; }
            set { mRow = value; }
        }

        /// <summary>
        /// Gets or sets the col
        /// </summary>
        public int Col
        {
            get { return mCol; }
            set { mCol = value; }
        }
        #endregion ********** Typed attributes **********

        #region *** Constructors ***

        /// <summary>
        /// Constructor
        /// </summary>
        public PaSelectedCell()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iKey">CRC16 bitABcacheItem key</param>
        /// <param name="iParentShapeId">Id of the parent shape</param>
        /// <param name="iParentShapeName">Name of the parent shape</param>
        public PaSelectedCell(string iKey, string iParentShapeId, string iParentShapeName)
        {
            // Row and column stay at 0 with this overload.
            mKey = iKey;
            mParentShapeId = iParentShapeId;
            mParentShapeName = iParentShapeName;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iKey">CRC16 bitABcacheItem key</param>
        /// <param name="iParentShapeId">Id of the parent shape</param>
        /// <param name="iParentShapeName">Name of the parent shape</param>
        /// <param name="iRow">Row</param>
        /// <param name="iCol">Column</param>
        public PaSelectedCell(string iKey, string iParentShapeId, string iParentShapeName, int iRow, int iCol)
        {
            mKey = iKey;
            mParentShapeId = iParentShapeId;
            mParentShapeName = iParentShapeName;
            mRow = iRow;
            mCol = iCol;
        }
        #endregion ********** Constructors **********

        #region *** Methods ***

        /// <summary>
        /// Get the key and value of PaSelectedCell as a string
        /// </summary>
        /// <returns>String</returns>
        public override string ToString()
        {
            // This is for diagnostics only. Null fields are printed as empty strings.
            return "mKey " + mKey + " mRow " + mRow + " mCol " + mCol + " mParentShapeName " + mParentShapeName + " ParentShapeId " + this.ParentShapeId;
        }
        #endregion ********** Methods **********
    }
}
