/*
 * Wraps the ColorStops collection of an Excel gradient fill behind IColorStops. Add, Clear and
 * Count call the interop collection directly, while enumeration, equality and hashing go through
 * the session's office accessor. Items come back as ColorStopWrap objects, both from Add and from
 * the nested enumerator.
 */
using dramevel.ip.bi.pioneer.addins.officewrap;
using dramevel.ip.bi.pioneer.excel.xl;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.office;
using System;
using System.Collections;

namespace dramevel.ip.bi.pioneer.addins.xlwrap
{
  public class ColorStopsWrap : IColorStops
  {
    private Microsoft.Office.Interop.Excel.ColorStops mColorStops;

    #region  --------------------------------  construction  --------------------------------

    public ColorStopsWrap(Microsoft.Office.Interop.Excel.ColorStops iColorStops)
    {
      mColorStops = iColorStops;
    }

    #endregion  ----------------------------  construction end  --------------------------------

    #region  --------------------------------  methods  --------------------------------

    #region IColorStops Members

    /// <summary>
    /// Inserts a stop at the given position on the gradient and wraps the interop stop that Excel
    /// returns.
    /// </summary>
    public IColorStop Add(double position)
    {
      return new ColorStopWrap(mColorStops.Add(position));
    }

    public void Clear()
    {
      mColorStops.Clear();
    }

    public int Count
    {
      get
      {
        return mColorStops.Count;
      }
    }

    public IEnumerator GetEnumerator()
    {
      return GetOfficeAccessor().AccessXlReturn(delegate()
      {
        return new EnumeratorWrap(mColorStops.GetEnumerator());
      });
    }

    #endregion

    /// <summary>
    /// The result depends on the two wrapped interop collections being equal; any argument that is
    /// not a ColorStopsWrap gives false.
    /// </summary>
    public override bool Equals(object iFriend)
    {
      return GetOfficeAccessor().AccessXlReturn(delegate()
      {
        if (iFriend is ColorStopsWrap)
        {
          ColorStopsWrap lColorStopsWrap = (ColorStopsWrap)iFriend;
          return mColorStops.Equals(lColorStopsWrap.mColorStops);
        }
        else
        {
          return false;
        }
      });
    }

    /// <summary>
    /// Hashes the wrapped interop object, which is the object Equals compares.
    /// </summary>
    public override int GetHashCode()
    {
      return GetOfficeAccessor().AccessXlReturn(delegate()
      {
        return mColorStops.GetHashCode();
      });
    }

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
      /// Each read of Current casts the interop item to ColorStop and builds a new wrapper, so two
      /// reads yield two distinct wrapper objects.
      /// </summary>
      public override object Current
      {
        get
        {
          return GetOfficeAccessor().AccessXlReturn(delegate()
          {
            return new ColorStopWrap((Microsoft.Office.Interop.Excel.ColorStop)mXlEnumerator.Current);
          });
        }
      }
    }
    #endregion
  }
}
