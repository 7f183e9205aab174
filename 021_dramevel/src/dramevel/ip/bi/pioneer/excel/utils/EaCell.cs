/*
 * Represents one cell position (row and column) that can be tied to a worksheet. The worksheet
 * reference is not serialized; only PioneerSheetId is kept, so after deserialization the Worksheet
 * getter looks the sheet up again through the active workbook application's item manager and
 * caches it. Setting Worksheet copies that sheet's PioneerSheetId, which keeps the id and the
 * cached reference in step. GetCell turns the position into a live Excel cell through the
 * worksheet, IsEqual compares sheet and coordinates, and Clone copies every field.
 */
using System;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.xl;
using System.Diagnostics;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.common.utils.debug;

namespace dramevel.ip.bi.pioneer.excel.utils {
  [DebuggerDisplay("{_Debug}")]
  [Serializable]
  public class EaCell : ICoDebugSupport {
    private int mRow;
    private int mCol;
    private string mSheetName;
    private string mPioneerSheetId;

    /// <summary>
    /// Left out of serialization; PioneerSheetId is the only sheet link that survives, and the
    /// Worksheet getter rebuilds this reference from it.
    /// </summary>
    [NonSerializedAttribute]
    private EaWorksheet mWorksheet = null;

    public EaCell () {
    }

    public EaCell (int iRow, int iCol) {
      mRow = iRow;
      mCol = iCol;
    }

    /// <summary>
    /// Sets the sheet through the property rather than the field, so PioneerSheetId is filled from
    /// the sheet as well.
    /// </summary>
    public EaCell (int iRow, int iCol, EaWorksheet iSheet) :this(iRow,iCol) {
      this.Worksheet = iSheet;
    }

    public EaWorksheet Worksheet {
      get { 
        // The lookup runs only while nothing is cached and an id is present; with an empty id the
        // getter returns null. A successful lookup is cached, so later reads skip the item
        // manager.
        if (mWorksheet == null && !string.IsNullOrEmpty(mPioneerSheetId)) {
          mWorksheet = EaSession.Instance.ActiveWbApplication.ItemManager.GetEaWorksheetById(mPioneerSheetId);
        }
        return mWorksheet; 
      }
      set {
        mWorksheet = value;
        // Assigning null clears the cached sheet but keeps the old PioneerSheetId, so the next
        // read resolves that same sheet again by id.
        if (mWorksheet != null)
        {
          this.PioneerSheetId = mWorksheet.PioneerSheetId;
        }
      }
    }

    public string PioneerSheetId {
      get {return mPioneerSheetId;}
      set { mPioneerSheetId = value; }
    }

    public int Row {
      get { return mRow; }
      set { mRow = value; }
    }

    public int Col {
      get { return mCol; }
      set { mCol = value; }
    }

    public IRange GetCell () {
      // GetCell takes the column first, so Row 3 and Col 5 become GetCell(5, 3); if GetCells()
      // yields null, the result is null.
      return Worksheet.Worksheet.GetCells()?.GetCell (mCol, mRow);
    }

    public bool IsEqual (EaCell iFriend) {
      if (iFriend == null ) {
        return false;
      }
      // A friend without a worksheet is not equal.
      return iFriend.Worksheet != null && iFriend.Worksheet.Equals(this.Worksheet) && 
              iFriend.Col == this.Col && iFriend.Row == this.Row;
    }

    /// <summary>
    /// The clone shares the same worksheet object rather than a copy of it.
    /// </summary>
    public EaCell Clone() {
      EaCell lNew = new EaCell(this.Row, this.Col);
      lNew.mSheetName = this.mSheetName;
      lNew.mPioneerSheetId = this.mPioneerSheetId;
      if (mWorksheet != null) {
        lNew.mWorksheet = this.mWorksheet;
      }
      return lNew;
    }

    #region DebugSupport
    public virtual string _Debug {
      // Column comes first, so Row 3 and Col 5 display as "(5,3)".
      get { return "(" + mCol + "," + mRow + ")"; }
    }

    public virtual string GetDebugString() {
      return _Debug;
    }
    #endregion

  }
}
