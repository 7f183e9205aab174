/*
 * Finds rectangular blocks of equal values in a grid indexed [column, row] and records each
 * block's sheet coordinates, grouped by value; the file also holds a yes/no dialog. A finder works
 * either on an array of format strings supplied by the caller or on its own byte grid, which the
 * caller fills through SourceValues. FindRectangles scans row by row. At each interesting cell,
 * StoreRectangle grows a block rightward and then downward, clears the covered cells through
 * SetCellToCompleted, and appends the block's corners to the group that GetRangesDefForRectangle
 * returns. Byte finders pick a group by using the byte as a list index; format finders keep one
 * group per distinct string.
 */
namespace dramevel.ip.bi.pioneer.excel.views.grid {
    using dramevel.ip.bi.pioneer.common.utils.debug;
    using dramevel.ip.bi.pioneer.controls.CommonControls;
    using dramevel.ip.bi.pioneer.controls.UIFramework;
    using dramevel.ip.bi.pioneer.excel.formatting;
    using dramevel.ip.bi.pioneer.excel.main;
    using dramevel.ip.bi.pioneer.excel.utils;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// AcceptButton and CancelButton are both the don't-render button, so Enter and Escape both
    /// close the box with Cancel; only clicking the render button returns OK.
    /// </summary>
    public class EaRenderSymbolsSafetyBeltQuestionBox : CnBaseDialog {
        private global::System.ComponentModel.IContainer components;

        private CnLabel mQuestionLabel;
        private CnButton mDoRenderButton;
        private CnButton mDontRenderButton;

        public EaRenderSymbolsSafetyBeltQuestionBox() {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.mQuestionLabel = new CnLabel();
            this.mDoRenderButton = new CnButton();
            this.mDontRenderButton = new CnButton();
            this.SuspendLayout();
            // 
            // mQuestionLabel
            // 
            this.mQuestionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.mQuestionLabel.ImageListKey = "";
            this.mQuestionLabel.Location = new global::System.Drawing.Point(4, 1);
            this.mQuestionLabel.Name = "mQuestionLabel";
            this.mQuestionLabel.Size = new global::System.Drawing.Size(361, 80);
            this.mQuestionLabel.TabIndex = 0;
            this.mQuestionLabel.Text = "mQuestionLabel";
            this.mQuestionLabel.TextKey = "";
            // 
            // mDoRenderButton
            // 
            this.mDoRenderButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mDoRenderButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.mDoRenderButton.ImageListKey = "";
            this.mDoRenderButton.Location = new global::System.Drawing.Point(245, 84);
            this.mDoRenderButton.Name = "mDoRenderButton";
            this.mDoRenderButton.Size = new global::System.Drawing.Size(120, 23);
            this.mDoRenderButton.TabIndex = 3;
            this.mDoRenderButton.Text = "mDoRenderButton";
            this.mDoRenderButton.TextKey = "";
            this.mDoRenderButton.UseVisualStyleBackColor = true;
            // 
            // mDontRenderButton
            // 
            this.mDontRenderButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mDontRenderButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mDontRenderButton.ImageListKey = "";
            this.mDontRenderButton.Location = new global::System.Drawing.Point(119, 84);
            this.mDontRenderButton.Name = "mDontRenderButton";
            this.mDontRenderButton.Size = new global::System.Drawing.Size(120, 23);
            this.mDontRenderButton.TabIndex = 4;
            this.mDontRenderButton.Text = "mDontRenderButton";
            this.mDontRenderButton.TextKey = "";
            this.mDontRenderButton.UseVisualStyleBackColor = true;
            // 
            // EaRenderSymbolsSafetyBeltQuestionBox
            // 
            this.AcceptButton = this.mDontRenderButton;
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mDontRenderButton;
            this.ClientSize = new global::System.Drawing.Size(369, 111);
            this.Controls.Add(this.mDontRenderButton);
            this.Controls.Add(this.mDoRenderButton);
            this.Controls.Add(this.mQuestionLabel);
            this.Name = "EaRenderSymbolsSafetyBeltQuestionBox";
            this.Text = "EaRenderSymbolsSafetyBeltQuestionBox";
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Byte group that also carries the name of the main style for its byte; its debug text puts
    /// the style name before the byte and entry count.
    /// </summary>
    class EaXllRangesDefStyle : EaXllRangesDefByte {
        private string mStyleName;

        public EaXllRangesDefStyle(byte iByte, string iStyleName) : base(iByte) {
            mStyleName = iStyleName;
        }

        public string StyleName { get { return mStyleName; } }

        override public string _Debug {
            get {
                return mStyleName + " " + base._Debug;
            }
        }

        override public String GetDebugString() {
            return _Debug;
        }
    }

    class EaRectangleFinderMainStyle : EaRectangleFinderByte {
        public EaRectangleFinderMainStyle(EaRenderStructure iStruct, EaRange iRange, int offset)
            : base(iStruct, iRange, offset) {
            // Entry i is the group for main style i, so GetRangesDefForRectangle can index the
            // list directly with a cell's byte. Byte 0 marks an empty cell, so main style 0 has an
            // entry but never receives a block.
            mXllRangesDefBytes = new List<EaXllRangesDefByte>(mStylesRuntime.NumberOfMainStyles());
            for (byte i = 0; i < mStylesRuntime.NumberOfMainStyles(); i++) {
                mXllRangesDefBytes.Add(new EaXllRangesDefStyle(i, mStylesRuntime.GetMainStyle(i).StyleName));
            }
        }
    }

    /// <summary>
    /// Group of blocks whose cells held the same byte value; that byte is also its index in the
    /// finder's list.
    /// </summary>
    class EaXllRangesDefByte : EaXllRangesDefBase {
        private byte mByte;

        public EaXllRangesDefByte(byte iByte) {
            mByte = iByte;
        }
        public byte GetByte() {
            return mByte;
        }

        override public string _Debug {
            get {
                return mByte + " " + base._Debug;
            }
        }

        override public String GetDebugString() {
            return _Debug;
        }
    }

    class EaRectangleFinderByte : EaRectangleFinderBase {
        private byte mCurrentByte;
        /// <summary>
        /// Null here; a subclass must fill it, indexed by byte value, before FindRectangles runs,
        /// or GetRangesDefForRectangle cannot return a group.
        /// </summary>
        protected List<EaXllRangesDefByte> mXllRangesDefBytes = null;

        private byte[,] mSourceValues = null;

        /// <summary>
        /// Callers write each cell's byte into this array, indexed [column, row], before scanning;
        /// zero means no value, and the scan overwrites matched cells with zero.
        /// </summary>
        public Array SourceValues { get { return mSourceValues; } }
        public List<EaXllRangesDefByte> XllRangesDefBytes { get { return mXllRangesDefBytes; } }

        /// <summary>
        /// Passes null values so the base leaves the bounds unset; they are set here instead. For
        /// example, 3 columns, 4 rows and offset 1 give a 3 by 5 grid with mLastCol 2 and mLastRow
        /// 4.
        /// </summary>
        public EaRectangleFinderByte(EaRenderStructure iStruct, EaRange iRange, int offset) : base(null, iRange) {
            mLastRow = iStruct.RowsCount + offset - 1;
            mLastCol = iStruct.ColumnsCount - 1;
            mSourceValues = new byte[iStruct.ColumnsCount, iStruct.RowsCount + offset];

        }

        protected override bool CheckCellInteresting(int iCol, int iRow) {
            return ((byte)mSourceValues.GetValue(iCol, iRow)) != 0;
        }

        protected override void StartRectangle(int iCol, int iRow) {
            mCurrentByte = (byte)mSourceValues.GetValue(iCol, iRow);
        }

        protected override bool StillInRectangle(int iCol, int iRow) {
            return mCurrentByte == (byte)mSourceValues.GetValue(iCol, iRow);
        }
        protected override void SetCellToCompleted(int iCol, int iRow) {
            mSourceValues.SetValue((byte)0, iCol, iRow);
        }

        protected override EaXllRangesDefBase GetRangesDefForRectangle() {
            try {
                // A byte with no list entry raises an out-of-range exception, which is passed on
                // unchanged.
                return mXllRangesDefBytes[mCurrentByte];
            } catch (Exception) {
                throw;
            }
        }
    }

    abstract class EaRectangleFinderBase {
        protected EaRange mTargetRange;
        protected EaStylesRuntime mStylesRuntime;

        protected Array mValues;
        protected int mLastCol, mLastRow;

        /// <summary>
        /// iValues must be two-dimensional and indexed [column, row]; when it is null, the derived
        /// class has to set mLastCol and mLastRow itself. Reading the styles runtime here requires
        /// an active workbook application in the session.
        /// </summary>
        public EaRectangleFinderBase(Array iValues, EaRange iRange) {
            mTargetRange = iRange;
            mValues = iValues;
            if (iValues != null) {
                mLastRow = mValues.GetUpperBound(1);
                mLastCol = mValues.GetUpperBound(0);
            }
            mStylesRuntime = EaSession.Instance.ActiveWbApplication.GetStylesRuntime();
        }

        protected abstract bool CheckCellInteresting(int iCol, int iRow);
        protected abstract void StartRectangle(int iCol, int iRow);
        protected abstract bool StillInRectangle(int iCol, int iRow);
        protected abstract void SetCellToCompleted(int iCol, int iRow);
        protected abstract EaXllRangesDefBase GetRangesDefForRectangle();

        protected virtual bool SkipRow(int iCol, int iRow) {
            return false;
        }

        /// <summary>
        /// A cell swallowed by an earlier block has already been cleared by SetCellToCompleted, so
        /// it is no longer interesting when the loop reaches it and is not recorded twice.
        /// </summary>
        public void FindRectangles() {
            for (int row = 0; row <= mLastRow; row++) {
                for (int col = 0; col <= mLastCol; col++) {
                    if (CheckCellInteresting(col, row)) {
                        StoreRectangle(col, row);
                    }
                }
            }
        }

        /// <summary>
        /// Widens the block as far as possible along the first row, then adds each following row
        /// only if every cell from iCol to lastCol still matches. Example: row 0 holds 0,2,2,3 and
        /// row 1 holds 0,2,2,0. Starting at column 1 gives lastCol 2, and row 1 fits, so the block
        /// spans columns 1 to 2 and rows 0 to 1. The starting cell is not cleared; the scan has
        /// already moved past it.
        /// </summary>
        public void StoreRectangle(int iCol, int iRow) {
            int col = iCol, row = iRow, lastCol = iCol, lastRow = iRow;
            bool loopon = true, rowfull;

            StartRectangle(iCol, iRow);
            // When iCol is already the last column, the loop is skipped and lastCol stays at the
            // grid edge, which equals iCol.
            lastCol = mLastCol; // in case the loop won't execute.
            while (loopon && col < mLastCol) {
                col++;
                if (StillInRectangle(col, row)) {
                    SetCellToCompleted(col, iRow);
                } else {
                    loopon = false;
                    lastCol = col - 1;
                }
            } // -> lastCol is set.

            loopon = true;
            lastRow = mLastRow; // in case the last row is done.
            while (loopon && row < mLastRow) {
                row++; rowfull = true; col = iCol - 1;
                // The whole span is checked before any cell is marked, so a partly matching row is
                // left untouched for later blocks.
                while (rowfull && col < lastCol) {
                    col++;
                    if (!StillInRectangle(col, row)) {
                        rowfull = false;
                    }
                }
                if (rowfull) {
                    // row fits: mark it as completed and continue.
                    for (int i = iCol; i <= lastCol; i++) {
                        SetCellToCompleted(i, row);
                    }
                } else {
                    loopon = false;
                    lastRow = row - 1;
                }
            } // -> lastRow is set.
            // Each block adds one entry to each of the four corner lists, so index k across
            // FirstRow, FirstCol, LastRow and LastCol describes block k.
            EaXllRangesDefBase rangesDef = GetRangesDefForRectangle();
            rangesDef.FirstRow.Add(sheetRowFromM1(iRow));
            rangesDef.FirstCol.Add(sheetColFromM1(iCol));
            rangesDef.LastRow.Add(sheetRowFromM1(lastRow));
            rangesDef.LastCol.Add(sheetColFromM1(lastCol));
        }

        /// <summary>
        /// Turns a zero-based grid index into a sheet index: if the target range starts at row 5,
        /// grid row 0 becomes sheet row 5.
        /// </summary>
        private int sheetRowFromM1(int iRow) {
            return iRow + mTargetRange.P.Row;
        }

        private int sheetColFromM1(int iCol) {
            return iCol + mTargetRange.P.Col;
        }
    }

    class EaRectangleFinderFormats : EaRectangleFinderBase {
        private Dictionary<string, EaXllRangesDefFormat> mXllFormatDictionary;
        private EaXllRangesDefFormat mCurrentXllDefFormat;

        public EaRectangleFinderFormats(Array iValues, EaRange iRange) : base(iValues, iRange) {
            mXllFormatDictionary = new Dictionary<string, EaXllRangesDefFormat>();
        }

        internal Dictionary<string, EaXllRangesDefFormat> XllFormatDictionary {
            get { return mXllFormatDictionary; }
        }

        /// <summary>
        /// Null marks a cell that is empty or already consumed by a block.
        /// </summary>
        protected override bool CheckCellInteresting(int iCol, int iRow) {
            return mValues.GetValue(iCol, iRow) != null;
        }

        /// <summary>
        /// Reuses the group for a format seen before, so all blocks with the same string collect in
        /// one EaXllRangesDefFormat; a new string creates and registers a new group.
        /// </summary>
        protected override void StartRectangle(int iCol, int iRow) {
            mCurrentXllDefFormat = null;
            string format = (string)mValues.GetValue(iCol, iRow);
            mXllFormatDictionary.TryGetValue(format, out mCurrentXllDefFormat);
            if (mCurrentXllDefFormat == null) {
                mCurrentXllDefFormat = new EaXllRangesDefFormat(format);
                mXllFormatDictionary.Add(format, mCurrentXllDefFormat);
            }
        }

        protected override bool StillInRectangle(int iCol, int iRow) {
            string format = (string)mValues.GetValue(iCol, iRow);
            if (format == null) return false;
            // string.Equals compares ordinally and case-sensitively, so only exactly equal format
            // strings join the block.
            return string.Equals(format, mCurrentXllDefFormat.FormatString);
        }

        protected override void SetCellToCompleted(int iCol, int iRow) {
            mValues.SetValue(null, iCol, iRow);
        }

        protected override EaXllRangesDefBase GetRangesDefForRectangle() {
            return mCurrentXllDefFormat;
        }
    }

    /// <summary>
    /// Leaves the caller's array unchanged, so cells inside a found block are still non-null when
    /// the scan reaches them.
    /// </summary>
    class EaRectangleFinderHierarchyFormats : EaRectangleFinderFormats {
        public EaRectangleFinderHierarchyFormats(Array iValues, EaRange iRange) : base(iValues, iRange) {
        }
        // but don't touch the cells that are the source of the hierarchy formats
        protected override void SetCellToCompleted(int iCol, int iRow) {
        }
    }

    /// <summary>
    /// Holds the blocks for one value as four parallel lists of sheet coordinates; the debugger
    /// shows the entry count through _Debug.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("{_Debug}")]
    public abstract class EaXllRangesDefBase : ICoDebugSupport {
        private List<int> mFirstRow;
        public List<int> FirstRow { get { return mFirstRow; } set { mFirstRow = value; } }
        private List<int> mFirstCol;
        public List<int> FirstCol { get { return mFirstCol; } set { mFirstCol = value; } }
        private List<int> mLastRow;
        public List<int> LastRow { get { return mLastRow; } set { mLastRow = value; } }
        private List<int> mLastCol;
        public List<int> LastCol { get { return mLastCol; } set { mLastCol = value; } }
        public EaXllRangesDefBase() {
            mFirstRow = new List<int>();
            mFirstCol = new List<int>();
            mLastRow = new List<int>();
            mLastCol = new List<int>();
        }

        virtual public string _Debug {
            get {
                return "#Entries: " + mFirstRow.Count;
            }
        }

        virtual public String GetDebugString() {
            return _Debug;
        }
    }

    /// <summary>
    /// Group of blocks sharing one format string; EaRectangleFinderFormats also uses that string as
    /// the group's dictionary key.
    /// </summary>
    public class EaXllRangesDefFormat : EaXllRangesDefBase {
        private string mFormatString;

        public EaXllRangesDefFormat(string lFormat) {
            mFormatString = lFormat;
        }

        public string FormatString { get { return mFormatString; } }

        override public string _Debug {
            get {
                return mFormatString + " " + base._Debug;
            }
        }


        override public String GetDebugString() {
            return _Debug;
        }
    }
}
