/*
 * Wraps an Excel Areas collection, which holds the separate blocks of a multi-block range, behind
 * the IAreas interface, so callers get RangeWrap objects instead of raw interop ranges. Each
 * member reads the interop object inside a delegate passed to the session's office accessor. The
 * nested enumerator does the same for each item it yields.
 */
using dramevel.ip.bi.pioneer.addins.officewrap;
using dramevel.ip.bi.pioneer.excel.xl;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.office;
using System;
using System.Collections;

namespace dramevel.ip.bi.pioneer.addins.xlwrap
{
  public class AreasWrap : IAreas
  {
    /// <summary>
    /// The raw interop collection; it is protected so derived wrappers can reach it.
    /// </summary>
    protected Microsoft.Office.Interop.Excel.Areas mXlAreas;

    #region  --------------------------------  construction  --------------------------------

    public AreasWrap(Microsoft.Office.Interop.Excel.Areas iXlAreas)
    {
      mXlAreas = iXlAreas;
    }

    #endregion  ----------------------------  construction end  --------------------------------

    #region  --------------------------------  methods  --------------------------------

    #region IAreas Members

    public IEnumerator GetEnumerator()
    {
      return GetOfficeAccessor().AccessXlReturn(delegate()
      {
        return new EnumeratorWrap(mXlAreas.GetEnumerator());
      });
    }

    /// <summary>
    /// Excel's Areas collection is 1-based, so index 1 gives the first block. A new RangeWrap is
    /// built on every call.
    /// </summary>
    public IRange GetItem(int iIndex)
    {
      return GetOfficeAccessor().AccessXlReturn(delegate()
      {
        return new RangeWrap(mXlAreas[iIndex]);
      });
    }

    public int Count
    {
      get
      {
        return GetOfficeAccessor().AccessXlReturn(delegate()
        {
          return mXlAreas.Count;
        });
      }
    }

    #endregion  ----------------------------  IAreas Members  ------------------------------

    #region helpers

    private CrOfficeAccessor GetOfficeAccessor()
    {
      return CrSession.Instance.OfficeAccessor;
    }

    #endregion

    #endregion  ----------------------------  methods end  --------------------------------

    #region EnumeratorWrap
    public class EnumeratorWrap : dramevel.ip.bi.pioneer.addins.officewrap.EnumeratorWrap
    {
      public EnumeratorWrap(IEnumerator iXlEnumerator)
        : base(iXlEnumerator)
      {
      }

      /// <summary>
      /// Casts the current interop item to Range and wraps it, so every read of Current produces a
      /// fresh wrapper.
      /// </summary>
      public override object Current
      {
        get
        {
          return GetOfficeAccessor().AccessXlReturn(delegate()
          {
            return new RangeWrap((Microsoft.Office.Interop.Excel.Range)mXlEnumerator.Current);
          });
        }
      }
    }
    #endregion
  }
}
