/*
 * Describes a rectangular block of cells by two corner cells, P as the top-left and Q as the
 * bottom-right, tied to a sheet through PioneerSheetId. The worksheet object is not serialized, so
 * after deserialization the Worksheet getter looks it up again by id through the session's
 * ItemManager. The range can be built from Excel ranges and turned back into one with GetXlRange,
 * and it offers containment, overlap, size, clipping and moving on the corner coordinates. The
 * comparisons assume P.Row <= Q.Row and P.Col <= Q.Col, and nothing here reorders the corners.
 */
using System;
using System.Diagnostics;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils.debug;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.xl;

namespace dramevel.ip.bi.pioneer.excel.utils {
    [Serializable, DebuggerDisplay("{_Debug}")]
    public class EaRange: ICoDebugSupport {

        [NonSerialized]
        private EaWorksheet mWorksheet;
        private String mPioneerSheetId;

        private EaCell mP;
        private EaCell mQ;

        public EaWorksheet Worksheet {
            get {
                // The lookup runs only while no sheet is cached and an id is known; if it finds
                // nothing, the field stays null and the lookup runs again on the next get.
                if ( null == mWorksheet && !string.IsNullOrEmpty(mPioneerSheetId)) {
                    mWorksheet = EaSession.Instance.ActiveWbApplication.ItemManager.GetEaWorksheetById(mPioneerSheetId);
                }
                return mWorksheet;
            }
            // Setting null clears the cached sheet but keeps the old PioneerSheetId, so the next
            // get resolves the sheet again from that id.
            set {
                mWorksheet = value;
                if (mWorksheet != null) {
                    PioneerSheetId = mWorksheet.PioneerSheetId;
                }
            }
        }

        public String PioneerSheetId {
            get { return mPioneerSheetId; }
            set { mPioneerSheetId = value; }
        }

        public EaCell P {
            get { return mP; }
            set { mP = value; }
        }

        public EaCell Q {
            get { return mQ; }
            set { mQ = value; }
        }
        public EaRange() {
        }

        public EaRange(EaCell iP, EaCell iQ) {
            mP = iP;
            mQ = iQ;
            // The sheet id comes from P alone, while the worksheet falls back to Q when P has
            // none; a null iP throws NullReferenceException.
            mPioneerSheetId = mP.PioneerSheetId;

            if (iP.Worksheet != null) {
                mWorksheet = iP.Worksheet;
            } else if (iQ.Worksheet != null) {
                mWorksheet = iQ.Worksheet;
            }
        }

        public EaRange(int iFirstRow, int iFirstCol, int iLastRow, int iLastCol, EaWorksheet iWorksheet)
            : this(new EaCell(iFirstRow, iFirstCol) { Worksheet = iWorksheet }, new EaCell(iLastRow, iLastCol) { Worksheet = iWorksheet }) {
        }

        public void CreateFromXlRange(IRange iRange, EaModelWbApplication iModelApp) {
            // Null arguments make this a no-op that leaves the range as it was. A single-cell
            // range gives P and Q at the same position.
            if (null == iRange || null == iModelApp) {
                return;
            }

            Worksheet = iModelApp.ItemManager.GetEaWorksheetByXlSheet(iRange.Worksheet);
            mP = new EaCell(iRange.Row, iRange.Column, Worksheet);
            mQ = new EaCell(iRange.LastRow, iRange.LastColumn, Worksheet);
        }

        public void CreateFromXlRange(IRange iRange, EaWorksheet iSheet) {
            // Unlike the overload above, this one does not check its arguments for null.
            Worksheet = iSheet;
            mP = new EaCell(iRange.Row, iRange.Column, Worksheet);
            mQ = new EaCell(iRange.LastRow, iRange.LastColumn, Worksheet);
        }

        public IRange GetXlRange() {
            return Worksheet.Worksheet.GetRange(mP.GetCell(), mQ.GetCell());
        }

        public bool Contains(EaRange iFriend) {
            // Bounds are inclusive, so a range contains itself and any equal range on the same
            // sheet.
            if (iFriend.PioneerSheetId.Equals(PioneerSheetId) && iFriend.P.Row >= P.Row && iFriend.P.Col >= P.Col && iFriend.Q.Row <= Q.Row && iFriend.Q.Col <= Q.Col) {
                return true;
            } else {
                return false;
            }
        }

        public bool Contains(EaCell iCell) {
            if (iCell.PioneerSheetId.Equals(PioneerSheetId) && iCell.Row >= P.Row && iCell.Col >= P.Col && iCell.Row <= Q.Row && iCell.Col <= Q.Col) {
                return true;
            } else {
                return false;
            }
        }

        public bool Overlaps(EaRange iFriend) {
            if (iFriend == null) {
                return false;
            }

            bool result = false;

            if (iFriend.mPioneerSheetId.Equals(mPioneerSheetId)) {
                // Testing the corners in both directions catches partial overlap and nesting;
                // ranges on different sheets never overlap.
                if (Contains(iFriend.P.Col, iFriend.P.Row) || Contains(iFriend.P.Col, iFriend.Q.Row) || 
                    Contains(iFriend.Q.Col, iFriend.P.Row) || Contains(iFriend.Q.Col, iFriend.Q.Row) ||
                    iFriend.Contains(P.Col, P.Row) || iFriend.Contains(P.Col, Q.Row) || 
                    iFriend.Contains(Q.Col, P.Row) || iFriend.Contains(Q.Col, Q.Row)) {
                    result = true;
                } else if (IsSlicedBy(iFriend) || iFriend.IsSlicedBy(this)) {
                    result = true;
                }
            }


            return result;
        }

        /// <summary>
        /// Detects a cross: iFriend's first column lies strictly inside our columns while its rows
        /// run strictly past ours on both sides, or the same with rows and columns swapped.
        /// </summary>
        private bool IsSlicedBy(EaRange iFriend) {
            bool result = false;

            //0 -  we are horizontal
            if (iFriend.P.Col > P.Col && iFriend.P.Col < Q.Col && iFriend.P.Row < P.Row && iFriend.Q.Row > Q.Row) {
                result = true;
            }
                // - we are vertical
            else if (iFriend.P.Row > P.Row && iFriend.P.Row < Q.Row && iFriend.P.Col < P.Col && iFriend.Q.Col > Q.Col) {
                result = true;
            }

            return result;
        }

        public int GetWidth() {
            // Counts are inclusive: P.Col 2 and Q.Col 4 give a width of 3.
            int tCol = 1 + Q.Col - P.Col;
            return tCol;
        }

        public int GetHeight() {
            int tRow = 1 + Q.Row - P.Row;
            return tRow;
        }

        public bool IsEqual(EaRange iFriend) {
            if (iFriend == null) {
                return false;
            }

            if (iFriend.PioneerSheetId.Equals(mPioneerSheetId) && iFriend.P.Row == P.Row && iFriend.P.Col == P.Col && iFriend.Q.Row == Q.Row && iFriend.Q.Col == Q.Col) {
                return true;
            } else {
                return false;
            }
        }

        public EaRange Clone() {
            // Both corners are cloned, so the copy can be cut or moved without changing this
            // range; its sheet id and worksheet come from the cloned cells.
            return new EaRange(P.Clone(), Q.Clone());
        }

        public void CutTo(int iMaxCol, int iMaxRow) {
            // Only Q is lowered, and only where it lies past the limit; P is left as is, and the
            // corner cell is changed in place.
            if (Q.Col > iMaxCol) {
                Q.Col = iMaxCol;
            }
            if (Q.Row > iMaxRow) {
                Q.Row = iMaxRow;
            }
        }

        public void CutTo(int iMaxCol, int iMaxRow, ref int cColCut, ref int cRowCut) {
            // The counters are reset first and then report how far Q was pulled back: Q.Col 12
            // with iMaxCol 10 gives cColCut 2 and Q.Col 10.
            cColCut = 0;
            cRowCut = 0;

            if (Q.Col > iMaxCol) {
                cColCut = Q.Col - iMaxCol;
                Q.Col = iMaxCol;
            }
            if (Q.Row > iMaxRow) {
                cRowCut = Q.Row - iMaxRow;
                Q.Row = iMaxRow;
            }
        }

        public void ForceWorkSheet(EaWorksheet iWorkSheet) {
            // Both corner cells are moved to the sheet before the range itself, and the Worksheet
            // setter then also updates PioneerSheetId.
            if (mP != null) {
                mP.Worksheet = iWorkSheet;
            }
            if (mQ != null) {
                mQ.Worksheet = iWorkSheet;
            }
            Worksheet = iWorkSheet;
        }

        public string GetAddressInWorkbook() {
            // Returns the sheet name, an exclamation mark, and then the Excel Address of the
            // range.
            return Worksheet.Worksheet.Name + "!" + GetXlRange().Address;
        }

        public void MoveTo(int iCol, int iRow) {
            // P goes to the target, and Q is shifted by the same deltas so the size stays the
            // same. Example: P(2,3) and Q(5,7) moved to column 10, row 1 give Q(13,5).
            int tDeltaCol = iCol - mP.Col;
            int tDeltaRow = iRow - mP.Row;

            mP.Col = iCol;
            mP.Row = iRow;

            mQ.Col += tDeltaCol;
            mQ.Row += tDeltaRow;
        }

        /// <summary>
        /// Shown by DebuggerDisplay; it gives both corners plus the worksheet name when both
        /// corners are set, and otherwise falls back to ToString.
        /// </summary>
        public virtual string _Debug {
            get {
                if (mP != null && mQ != null) {
                    return mP._Debug + mQ._Debug + " " + Worksheet.Worksheet.Name;
                } else {
                    return ToString();
                }
            }
        }

        public virtual string GetDebugString() {
            return _Debug;
        }

        public long Size() {
            long tCol = mQ.Col - mP.Col + 1;
            long tRow = mQ.Row - mP.Row + 1;
            // The product is taken in long, so a range of 16384 columns by 1048576 rows gives
            // 17179869184 without overflowing int.
            return tCol * tRow;
        }


        public bool Contains(int iCol, int iRow) {
            // The column comes before the row here, the reverse of EaCell's constructor order;
            // bounds are inclusive.
            return P.Col <= iCol && Q.Col >= iCol && P.Row <= iRow && Q.Row >= iRow;
        }

        public void ScrollToTopLeft() {
            // The sheet is activated first so that the application's active window shows it. One
            // is added to each coordinate, so P at column 0, row 0 scrolls to column 1, row 1.
            Worksheet.Worksheet.Activate();
            IWindow _window = Worksheet.Worksheet.Application.ActiveWindow;
            if (_window != null) {
                _window.ScrollColumn = P.Col + 1;
                _window.ScrollRow = P.Row + 1;
            }
        }

        public string GetLoggerString() {
            // Null-conditional access prints a missing corner as empty values, e.g. "P(,),
            // Q(4,2)".
            return "P(" + P?.Col + "," + P?.Row + "), Q(" + Q?.Col + "," + Q?.Row + ")";
        }
    }
}
