/*
 * Holds sort comparers and a helper that finds dirty formula ranges. EaCellComparer orders cells
 * by row, then by column. EaTopLeftComparer applies that order to items through the top-left
 * corner P of their required range. EaRangeListByPyComparer orders lists of ranges by the row of
 * each list's first range. EaRefreshFormulaHelper walks the formula cells of one sheet per call,
 * collects dirty ranges through EaDirtyRangeFinder, merges data source IDs without duplicates, and
 * marks the sheet's auto filter when a dirty range conflicts with it.
 */
using System;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.xl;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.excel.views;
using dramevel.ip.bi.pioneer.excel.views.grid;
using System.Runtime.InteropServices;
using dramevel.ip.bi.pioneer.excel.Configuration;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.common.utils.debug;

namespace dramevel.ip.bi.pioneer.excel.utils {
  [Serializable]
  public class EaCellComparer : IComparer<EaCell> {
    /// <summary>
    /// Row-major order: (row 2, col 9) sorts before (row 3, col 1) because the rows differ, and
    /// columns only decide when rows are equal.
    /// </summary>
    public int Compare(EaCell x, EaCell y) {
    int lResult=0;
    if (x.Row < y.Row) {
      lResult = -1;
    } else if (x.Row > y.Row) {
      lResult = 1;
    } else if (x.Col < y.Col) {
      lResult = -1;
    } else if (x.Col > y.Col) {
      lResult = 1;
    } else {
      lResult =0;
    }
    return lResult;
   }
  }
  [Serializable]
  public class EaRangeListByPyComparer : IComparer<List<EaRange>> { 
    /// <summary>
    /// Reads only the first element of each list, so both lists must be non-empty; lists whose
    /// first rows match compare as 0 whatever their columns.
    /// </summary>
    public int Compare (List<EaRange> x, List<EaRange> y) {
      int lResult = 0;
      if (x[0].P.Row < y[0].P.Row) {
        lResult = -1;
      } else if (x[0].P.Row > y[0].P.Row) {
        lResult = 1;
      } else {
        lResult = 0;
      }
      return lResult;
    }
  }

  /// <summary>
  /// Call BuildDirtyRangesForSheet once per sheet; each call adds an entry keyed by that
  /// IWorksheet, and Dictionary.Add throws on a sheet that is already present.
  /// </summary>
  public class EaRefreshFormulaHelper
  {
    EaFormulaManager mFormulaManager;
    Dictionary<IWorksheet, List<EaDirtyRange>> mDirtyRangeListBySheet;
    bool mIncludeDataSources;
    List<string> mDataSourceList;

    public EaRefreshFormulaHelper(EaFormulaManager iFormulaManager, bool iIncludeDataSources)
    {
      this.mFormulaManager = iFormulaManager;
      this.mDirtyRangeListBySheet = new Dictionary<IWorksheet, List<EaDirtyRange>>();
      this.mIncludeDataSources = iIncludeDataSources;
      // DataSourceList stays null when data sources are not included.
      if (this.mIncludeDataSources)
      {
        this.mDataSourceList = new List<string>();
      }
    }

    public Dictionary<IWorksheet, List<EaDirtyRange>> DirtyRangeListBySheet
    {
      get { return this.mDirtyRangeListBySheet; }
    }

    public List<string> DataSourceList
    {
      get { return this.mDataSourceList; }
    }

	  public void BuildDirtyRangesForSheet(EaWorksheet iEaSheet, EaRedisplayHelper iRedisplayHelper)
    {
      List<EaDirtyRange> lDirtyRanges = new List<EaDirtyRange>();
      IWorksheet lSheet = iEaSheet.Worksheet;
      IRange lRange = lSheet.UsedRange;
      IRange lFormulaRange = null;

      // Keeps the previous IgnoreEvents value so the finally block restores it; events are
      // suppressed only while SpecialCells runs.
      bool enableEvents = EaSession.Instance.IgnoreEvents;
      try {
        EaSession.Instance.IgnoreEvents = true;

        // Narrows the used range to cells holding formulas; on failure lFormulaRange stays null
        // and the sheet is recorded with an empty list.
        lFormulaRange = lRange.SpecialCells(EaXlCellType.xlCellTypeFormulas);
      }
      catch (COMException) {
        // SpecialCells() throws a COMException if we are at the beginning of a calculation
        // due to the calculation status xlCalculating
      }
      catch (Exception ex) {
        CoLogger.Write(ex);
      }
      finally {
        EaSession.Instance.IgnoreEvents = enableEvents;
      }

      if (lFormulaRange != null)
      {
        // search all ranges that have a formula. Different formulas are located in differnt ranges!
        foreach (IRange lAreaRange in lFormulaRange.Areas)
        {
          // ignore ranges with array formulas: every cell in array formula is delivered as single area.
          // If we find array ranges, we skip each cell of this array and don't check or delete any formula.
          if (!lAreaRange.HasArray)
          {
            EaDirtyRangeFinder lDirtyRangefinder = new EaDirtyRangeFinder(lAreaRange, this.mFormulaManager, iEaSheet
                                                                    , this.mIncludeDataSources);
            lDirtyRangefinder.FindDirtyRanges();

            // merge new ranges to result list
            lDirtyRanges.AddRange(lDirtyRangefinder.GetDirtyRangeList());

            // merge big datasource list to result big list
            List<string> lCurrentList = lDirtyRangefinder.GetDataSourceList();
            if (lCurrentList != null && lCurrentList.Count > 0)
            {
              foreach (string lID in lCurrentList)
              {
                // A linear Contains check keeps each ID once across all areas, in the order it was
                // first found.
                if (!this.mDataSourceList.Contains(lID))
                {
                  this.mDataSourceList.Add(lID);
                }
              }
            }
          }
        }
        // Each dirty range is rebuilt as an Excel range and then as an EaRange so the redisplay
        // helper can test it against the auto filter; the loop stops at the first conflict.
        bool mRedisplayOnAll = false;
        EaModelWbApplication lModelOfWB = iEaSheet.ModelApplication as EaModelWbApplication;
        foreach (EaDirtyRange lDirtyRange in lDirtyRanges) {
          IWorksheet lBook = iEaSheet.Worksheet;
          // GetCell takes the column before the row, here the first and last corners of the dirty
          // range.
          IRange lDirtyRangeXl = lBook.GetRange(lBook.GetCells().GetCell(lDirtyRange.FirstCol, lDirtyRange.FirstRow), lBook.GetCells().GetCell(lDirtyRange.LastCol, lDirtyRange.LastRow));
          EaRange lDirtyRangeEa = new EaRange();
          lDirtyRangeEa.CreateFromXlRange(lDirtyRangeXl, lModelOfWB);
          mRedisplayOnAll = iRedisplayHelper.IsWorksheetAutoFilterConflicting(lDirtyRangeEa);
          if (mRedisplayOnAll) {
            break;
          }
        }
        if (mRedisplayOnAll) {
          // Reached only after a conflict, so StoreAutoFilter is only ever called with true.
          iEaSheet.StoreAutoFilter(mRedisplayOnAll);
        }
      }
      this.mDirtyRangeListBySheet.Add(lSheet, lDirtyRanges);
    }
  }

  /// <summary>
  /// This class is just a comparer to compare different ranges by it's top left corners. This is used to sort the list.
  /// </summary>
	[Serializable]
  public class EaTopLeftComparer : EaCellComparer, IComparer<IEaItem>
  {
    /// <summary>
    /// Items without a required range sort after items that have one, and two such items compare
    /// equal; otherwise the P corners are compared row first, then column.
    /// </summary>
    public int Compare(IEaItem x, IEaItem y)
    {
      if (x.EaRangeRequired == null) {
        if (y.EaRangeRequired == null) {
          return 0;
        }
        return 1;
      }
      if (y.EaRangeRequired == null) {
        return -1;
      }
      return base.Compare(x.EaRangeRequired.P,y.EaRangeRequired.P);
    }
  }
}
