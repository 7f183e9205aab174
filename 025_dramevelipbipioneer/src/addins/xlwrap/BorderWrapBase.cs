/*
 * Wraps one Excel Border behind IBorder and sends each read and write of line style, colour,
 * colour index and weight through the session's office accessor. Copy transfers a stored EaBorder
 * definition onto the live border by calling these setters in turn. Derived classes supply the
 * theme colour and tint members, which the base leaves inert.
 */
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.excel.formatting;
using dramevel.ip.bi.pioneer.excel.xl;
using System;
using System.Runtime.InteropServices;

namespace dramevel.ip.bi.pioneer.addins.xlwrap
{
  [ComVisible(false)]//To remove the .net com callable wrapper for excel object;
  public abstract class BorderWrapBase : IBorder
  {
    #region Variable Declarations
    protected Microsoft.Office.Interop.Excel.Border mXlBorder;
    #endregion

    #region Constructors
    public BorderWrapBase(Microsoft.Office.Interop.Excel.Border iBorder)
    {
      mXlBorder = iBorder;
    }
    #endregion

    #region Properties
    public object LineStyle
    {
      get
      {
        return GetOfficeAccessor().AccessXlReturn(delegate()
        {
          return mXlBorder.LineStyle;
        });
      }
      set
      {
        GetOfficeAccessor().AccessXlVoid(delegate()
        {
          mXlBorder.LineStyle = value;
        });
      }
    }

    public object Color
    {
      get
      {
        return GetOfficeAccessor().AccessXlReturn(delegate()
        {
          return mXlBorder.Color;
        });
      }
      set
      {
        GetOfficeAccessor().AccessXlVoid(delegate()
        {
          mXlBorder.Color = value;
        });
      }
    }
    #endregion

    #region Methods
    /// <summary>
    /// Only a BorderWrap can compare equal. The result then depends on whether the two wrapped
    /// interop objects are equal, not on their border settings.
    /// </summary>
    public override bool Equals(object iFriend)
    {
      return GetOfficeAccessor().AccessXlReturn(delegate()
      {
        if (iFriend is BorderWrap)
        {
          BorderWrap lBorderWrap = (BorderWrap)iFriend;
          return mXlBorder.Equals(lBorderWrap.mXlBorder);
        }
        return false;
      });
    }

    /// <summary>
    /// Uses the hash of the wrapped interop object, which is the object Equals compares.
    /// </summary>
    public override int GetHashCode()
    {
      return GetOfficeAccessor().AccessXlReturn(delegate()
      {
        return mXlBorder.GetHashCode();
      });
    }

    /// <summary>
    /// Line style is written first and then read back. Because the writes go through the property
    /// setters, each step also passes through the accessor.
    /// </summary>
    public void Copy(EaBorder iBorder)
    {
      GetOfficeAccessor().AccessXlVoid(delegate()
      {
        LineStyle = iBorder.LineStyle.Value;

        //Excel 2010 behavior --xlLineStyleNone - (-4142)
        if ((int)LineStyle == -4142)
        {
          return;
        }

        // Weight is copied only when the source defines one.
        if (iBorder.Weight != null)
        {
          Weight = iBorder.Weight.Value;
        }

        // A theme colour above zero wins and brings its tint with it: for example, ThemeColor 4
        // sets theme colour 4 plus the tint. A null or zero theme colour falls back to the plain
        // colour, if there is one.
        if (iBorder.ThemeColor != null && iBorder.ThemeColor > default(int))
        {
          ThemeColor = iBorder.ThemeColor.Value;
          TintAndShade = (double)iBorder.TintAndShade.Value;
        }
        else if (iBorder.Color != null)
        {
          Color = (double)iBorder.Color.Value;
        }
      });
    }
    #endregion

    #region Properties
    public object ColorIndex
    {
      get
      {
        return GetOfficeAccessor().AccessXlReturn(delegate()
        {
          return mXlBorder.ColorIndex;
        });
      }
      set
      {
        GetOfficeAccessor().AccessXlVoid(delegate()
        {
          mXlBorder.ColorIndex = value;
        });
      }
    }

    public object Weight
    {
      get
      {
        return GetOfficeAccessor().AccessXlReturn(delegate()
        {
          return mXlBorder.Weight;
        });
      }
      set
      {
        GetOfficeAccessor().AccessXlVoid(delegate()
        {
          mXlBorder.Weight = value;
        });
      }
    }

    /// <summary>
    /// The base version ignores writes and reads as null; BorderWrap overrides it to reach the
    /// interop property.
    /// </summary>
    public virtual object ThemeColor
    {
      get
      {
        return null;
      }
      set
      {
        ; //Overriden By  WorkBook version
      }
    }

    public virtual object TintAndShade
    {
      get
      {
        return null;
      }
      set
      {
        ; //Overriden By  WorkBook version
      }
    }
    #endregion

    #region Private Helpers
    private CrOfficeAccessor GetOfficeAccessor()
    {
      return CrSession.Instance.OfficeAccessor;
    }
    #endregion
  }
}
