/*
 * Works out display ranges for a worksheet's items in ItemsByTopLeft order. Each range comes from
 * a caller-supplied list or is a clone of the item's required range clipped to the workbook's
 * maximum rows and columns; every clip posts a warning. Non-null ranges are then grouped into rows
 * by P.Row. Each range is checked against the ranges that follow it, and where they overlap
 * DownSize shrinks the earlier range in place. The cut outcome for each item is returned in a list
 * parallel to ItemsByTopLeft, and the ranges are returned in the same order.
 */
using System;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.xl;
using dramevel.ip.bi.pioneer.excel.views.grid;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.views;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.common.utils;
using WBP = dramevel.ip.bi.pioneer.excel.models.EaWorksheet;

namespace dramevel.ip.bi.pioneer.excel.utils
{
  [Serializable]
  public class EaItemCutter  {
    WBP mEaWorksheet = null;

    /// <summary>
    /// Parallel to ItemsByTopLeft; it holds null for an item that has no range.
    /// </summary>
    List<EaRange> mResultRanges;
    /// <summary>
    /// Each inner list holds ranges that share one P.Row group, in the order they arrived.
    /// </summary>
    List<List<EaRange>> mRangesByRows;

    public EaItemCutter (WBP iEaWorksheet) {
      mEaWorksheet = iEaWorksheet;
    }

    /// <summary>
    /// A supplied iNewRangeList needs at least ItemsByTopLeft.Count entries in the same order; its
    /// ranges are shrunk in place, because the result list holds the same objects.
    /// </summary>
    public List<EaRange> RangeCalcForDisplay (List<EaRange> iNewRangeList, out List<EaItemCuttingEnum> oChangedValueOfItems) {
      IWorkbook lWorkbook = ((EaModelWbApplication)this.mEaWorksheet.ModelApplication).Workbook;
      int lColsCut = 0;
      int lRowsCut = 0;
      mResultRanges = new List<EaRange> ();
      mRangesByRows = new List<List<EaRange>> ();
      EaRange lEaRange = null;
      EaRange lLastEaRange = null;
      List<EaRange> lRangeListOfCurRow = null;
      for (int lItemNr=0;lItemNr<this.mEaWorksheet.ItemsByTopLeft.Count;lItemNr++) {
        if(iNewRangeList!=null){
          lEaRange = iNewRangeList[lItemNr];
        }else{
          IEaItem lItem = this.mEaWorksheet.ItemsByTopLeft[lItemNr];
          lEaRange = null;
          if (lItem.EaRangeRequired != null) {
            // Cloning keeps the clipping and later DownSize calls from changing the item's own
            // required range.
            lEaRange = lItem.EaRangeRequired.Clone ();
            // CutTo reports through the ref counters how many columns and rows were cut away.
            lEaRange.CutTo (lWorkbook.MaxColumn,lWorkbook.MaxRow,
                                ref lColsCut, ref lRowsCut);
            // The warning carries the item key as Var1 and the cut count as Var2; the column
            // warning below has the same form.
            if (lRowsCut > 0) {
              CoLanguageOptions.GetLocalizedText("msg.CUT_ROWS", "Component {0} does not fit into the sheet. {1} rows have been cut.", lItem.Key.StringValue, lRowsCut);
              int CUT_ROWS = 103004;
              CoMessengerConfig lMessageConfig = new CoMessengerConfig(CoeMessageType.Warning, CUT_ROWS);
              lMessageConfig.Var1 = lItem.Key.StringValue;
              lMessageConfig.Var2 = lRowsCut;
              EaSession.Instance.Messenger.Add(lMessageConfig);
            }
            if (lColsCut > 0) {
              CoLanguageOptions.GetLocalizedText("msg.CUT_COLS", "Component {0} does not fit into the sheet. {1} columns have been cut.", lItem.Key.StringValue, lColsCut);
              int CUT_COLS = 108008;
              CoMessengerConfig lMessageConfig = new CoMessengerConfig(CoeMessageType.Warning, CUT_COLS);
              lMessageConfig.Var1 = lItem.Key.StringValue;
              lMessageConfig.Var2 = lColsCut;
              EaSession.Instance.Messenger.Add(lMessageConfig);
            } 
          }
        }
        mResultRanges.Add (lEaRange);
        if (lEaRange != null) {
          // A new row group starts only when P.Row is greater than that of the last range, so a
          // range with an equal or smaller row joins the current group.
          if (lLastEaRange == null || lEaRange.P.Row > lLastEaRange.P.Row) {
             lRangeListOfCurRow = new List<EaRange> ();
             mRangesByRows.Add (lRangeListOfCurRow);
          }
          lRangeListOfCurRow.Add (lEaRange);
          lLastEaRange = lEaRange;
        }
      }
      // Every item starts as NoConflictWithAOItem, including items with a null range; only
      // overlaps change the entry.
      oChangedValueOfItems = new List<EaItemCuttingEnum>();
      for (int i = 0; i < this.mEaWorksheet.ItemsByTopLeft.Count; i++) {
        oChangedValueOfItems.Add(EaItemCuttingEnum.NoConflictWithAOItem);
      }
     
      // Each range is tested only against ranges after it, in its own row group and in later ones,
      // and only the earlier range is shrunk.
      for (int RowIdx = 0; RowIdx < mRangesByRows.Count; RowIdx++) {
        List<EaRange> LeftRanges = mRangesByRows[RowIdx];
        for (int CurLeftIdx = 0; CurLeftIdx < LeftRanges.Count; CurLeftIdx++) {
          EaRange CurLeftRange = LeftRanges[CurLeftIdx];
          for (int UpperRowIdx = RowIdx; UpperRowIdx < mRangesByRows.Count; UpperRowIdx++) {
            List<EaRange> UpperRanges = mRangesByRows[UpperRowIdx];
            // Later groups lie lower, so once a group starts below the bottom row Q.Row of the
            // current range, no further group can overlap it; for example, a range covering rows 1
            // to 5 stops at a group starting at row 7.
            if (UpperRanges[0].P.Row > CurLeftRange.Q.Row) {
              break;
            }
            int StartColEa = 0;
            if (RowIdx == UpperRowIdx) {
              // In its own group, the scan begins just after the current range, so a range is
              // never tested against itself or against the ranges before it.
              StartColEa = CurLeftIdx + 1;
            }
            for (int CurUpperIdx = StartColEa; CurUpperIdx < UpperRanges.Count; CurUpperIdx++) {
              EaRange CurUpperRange = UpperRanges[CurUpperIdx];
              // Ends the scan of this group once a range starts right of the current range's last
              // column; this relies on the group being ordered by column.
              if (CurUpperRange.P.Col > CurLeftRange.Q.Col) {
                break;
              }
              // When several ranges overlap the same item, the last DownSize call decides the
              // entry stored for it.
              if (CurUpperRange.Overlaps(CurLeftRange)) {
                // The result index is the item's index in ItemsByTopLeft, found through mResultRanges.
                oChangedValueOfItems[mResultRanges.FindIndex(r => ReferenceEquals(r, CurLeftRange))]=DownSize(CurLeftRange,CurUpperRange);
              }
            }
          } 
        }
      }
      return this.mResultRanges;
    }

      /// <summary>
      /// Cuts the target so it ends just before the restriction and reports the kind of cut; it
      /// changes the target range in place.
      /// </summary>
      private EaItemCuttingEnum DownSize(EaRange lTargetRange, EaRange lRestriction) {
        EaItemCuttingEnum lResult = EaItemCuttingEnum.NoConflictWithAOItem;
        // For a target starting at row 2 and a restriction starting at row 6, Q.Row becomes 5, so
        // the target keeps rows 2 to 5.
        if (lTargetRange.P.Row < lRestriction.P.Row) {//iRow
          lTargetRange.Q.Row = lRestriction.P.Row - 1;
          lResult = EaItemCuttingEnum.RowsCut;
        } else if (lTargetRange.P.Col < lRestriction.P.Col) { //iCol                                                       
          // The target starts on the same row or lower but further left, so it keeps the columns
          // up to the one before the restriction's first column.
          lTargetRange.Q.Col = lRestriction.P.Col - 1;
          lResult = EaItemCuttingEnum.ColumnsCut;
        } else {                                                          
          // The target starts at or after both the restriction's row and its column, so no cut can
          // keep it; -1 marks it invalid.
          lTargetRange.Q.Row = -1;                                        
        }
        // -1 in Q also results from a cut whose restriction starts at row 0 or column 0; P.Row is
        // then set to -1 and the item is reported as PConflict.
        if (lTargetRange.Q.Row == -1 || lTargetRange.Q.Col == -1) {       
          lTargetRange.P.Row = -1;                                        
          lResult = EaItemCuttingEnum.PConflict;
        }

        return lResult;
      }
  }
}
