/*
 * Holds an ordered list of EaRange objects that stands for a multi-area Excel range.
 * CreateFromXlRange fills the list from the Excel range's Areas and skips any area that fails to
 * convert. GetXlRange turns the list back into an Excel range, directly for a single range or
 * through Application.Union for several. Containment and overlap checks succeed when any one range
 * matches, NrOfCells adds up the sizes, and clone copies every range.
 */
using System;
using System.Collections.Generic;
using System.Text;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.views;
using dramevel.ip.bi.pioneer.excel.xl;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.main;
using System.Diagnostics;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.excel.views.grid;
using dramevel.ip.bi.pioneer.common.Configuration;
using System.Diagnostics.Eventing.Reader;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.common.utils.debug;

namespace dramevel.ip.bi.pioneer.excel.utils
{
  [DebuggerDisplay("{_Debug}")]
  [Serializable]
  public class EaMultiRange : ICoDebugSupport {
    /// <summary>
    /// Every method here reads and writes this list, and RangeList's setter can replace it from
    /// outside.
    /// </summary>
    List<EaRange> mEaRangeList = new List<EaRange>();
    public List<EaRange> RangeList {
      get { return mEaRangeList; }
      set { mEaRangeList = value ; }
    }
    /// <summary>
    /// Returns null for an empty list instead of throwing.
    /// </summary>
    public EaRange GetFirstRange() {
      if (mEaRangeList.Count > 0) {
        return mEaRangeList[0];
      } else {
        return null;
      }
    }

    /// <summary>
    /// Adds up each range's Size() in a long; a list with ranges of 6 and 4 cells gives 10.
    /// </summary>
    public long NrOfCells() {
      long lResult = 0;
      for (int i=0;i<mEaRangeList.Count; i++) {
        lResult += mEaRangeList[i].Size();
      }
      return lResult;
    }

    public virtual void CreateFromXlRange (IRange iRange,EaModelWbApplication iModelApp) {
      // Timing runs only with verbose logging, and the key matches the EndTime call below.
      if (CoLogger.IsLogged (CoLogger.Severity.Verbose)) {
        CoTicker.StartTime ("EaMultiRange.CreateFromXlRange");
      }

      // The list is always cleared first; a null iRange leaves it empty.
      mEaRangeList.Clear ();
      if (iRange != null) {
        foreach (IRange lArea in iRange.Areas) {
          EaRange lNewRange = new EaRange ();
          try {
            lNewRange.CreateFromXlRange (lArea, iModelApp);
          } catch (Exception lException) {
            lNewRange = null;
            CoLogger.Write ("Couldn't create EaRange of Application Selection Range (\"" + lArea.Address + "\") and skipped it. Range seems to be invalid.",lException);
          }
          // An area whose conversion threw was logged and set to null, so it is left out of the
          // list.
          if (lNewRange!=null) { // in case we skip something because of exception
            mEaRangeList.Add (lNewRange);
          }
        }
      }

      if (CoLogger.IsLogged (CoLogger.Severity.Verbose)) {
        CoLogger.Write (CoTicker.EndTime ("EaMultiRange.CreateFromXlRange") + ": EaMultiRange.CreateFromXlRange", CoLogger.Severity.Verbose);
      }
    }

    public virtual IRange GetXlRange() {
      IRange lXlRange = null;

      // An empty list returns null, and one range is returned without a union.
      if (mEaRangeList.Count > 0) {
        if (mEaRangeList.Count == 1) {
          return mEaRangeList[0].GetXlRange();
        } else {
          List<IRange> lRangeList = new List<IRange>();
          foreach (EaRange lRange in mEaRangeList) {
            lRangeList.Add(lRange.GetXlRange());
          }
          IRange lFirst = lRangeList[0];
          // The union goes through the Application of the first converted range.
          lXlRange = lFirst.Application.Union(lRangeList);
        }
      }
      return lXlRange;
    }

    /// <summary>
    /// A range that has a worksheet forces that sheet onto every range in the list, including
    /// ranges added before it.
    /// </summary>
    public void AddRange (EaRange iEaRange) {
      mEaRangeList.Add (iEaRange);
      if (iEaRange.Worksheet != null) {
        forceWorkSheet(iEaRange.Worksheet);
      }          
    }

    /// <summary>
    /// A null argument is ignored; ranges are added as the same objects, not copies, and each goes
    /// through AddRange's worksheet forcing.
    /// </summary>
    public void AddMultiRange(EaMultiRange iEaMultiRange) {
      if (iEaMultiRange != null) {
        foreach (EaRange lEaRange in iEaMultiRange.RangeList) {
          AddRange(lEaRange);
        }
      }
    }

    //returns true if *any* of the ranges contained in the multirange contains or is completely equal to *iFriend*
    // if so, this means not the whole range is dirty. The multirange called "global"
    // and *iFriend* is one *local* range that should be checked if it is dirty.
    public bool ContainsComplete(EaRange iFriend){
      bool lFound = false;
      // The loop stops at the first member range that contains iFriend.
      for (int lRange =0;!lFound && lRange <mEaRangeList.Count;lRange++){
        if (mEaRangeList [lRange].Contains (iFriend)) {
          lFound = true;
        }
      }
      return lFound;
    }

    public bool Overlaps(EaRange iFriend){
      bool lOverlaps = false;
      if (RangeList != null && RangeList.Count > 0) {
        foreach (EaRange lEaRange in RangeList) {
          if (lEaRange.Overlaps(iFriend)) {
            lOverlaps = true;
            break;
          }
        }      
      }
      return lOverlaps;
    }

    public void SortByColumOfP () {
      // Sorts the list in place with EaRangeByPxComparer.
      this.RangeList.Sort (new EaRangeByPxComparer ());
    }

    /// <summary>
    /// Each range is copied with EaRange.Clone, so changing a range in the clone leaves the
    /// original untouched.
    /// </summary>
    public EaMultiRange clone(){
      //create new
      EaMultiRange lNewMultiRange = new EaMultiRange ();
      //copy from original.mEaRangeList into  newMultiRange.RangeList
      foreach (EaRange lEaRange in this.mEaRangeList) {
        EaRange lRange = lEaRange.Clone ();
        lNewMultiRange.RangeList.Add (lRange);
      } 
      return lNewMultiRange;
    }

    public virtual void forceWorkSheet(EaWorksheet iWorksheet){
      foreach (EaRange lRange in mEaRangeList) {
        lRange.ForceWorkSheet(iWorksheet);
      } 
    }

    public virtual string _Debug {
      get {
        // Every range's debug text gets a ";" prefix, so two ranges show as ";A;B"; an empty list
        // shows the object's ToString().
        StringBuilder lSb = new StringBuilder("");
        if (mEaRangeList.Count>0) {
          int lCount = 0;
          foreach (EaRange lEaRange in mEaRangeList) {
            lSb.Append(";" + lEaRange._Debug);
            lCount++;
          }
        } else {
          lSb.Append(this.ToString());
        }
        return lSb.ToString();
      }
    }

    public virtual string GetDebugString() {
      return _Debug;
    }

  }
}
