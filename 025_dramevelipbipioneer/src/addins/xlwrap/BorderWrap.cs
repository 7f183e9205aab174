/*
 * Adds the theme colour and tint-and-shade properties to the base border wrapper, where both are
 * left as no-ops that return null.
 */
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.excel.formatting;
using dramevel.ip.bi.pioneer.excel.xl;
using System.Runtime.InteropServices;

namespace dramevel.ip.bi.pioneer.addins.xlwrap
{
  [ComVisible(false)]//To remove the .net com callable wrapper for excel object;
  public class BorderWrap : BorderWrapBase
  {
    #region Constructor
    public BorderWrap(Microsoft.Office.Interop.Excel.Border iBorder)
      : base(iBorder)
    {
    }
    #endregion

    #region Properties
    /// <summary>
    /// The getter reads the interop value directly, while the setter passes the write through the
    /// session's office accessor.
    /// </summary>
    public override object ThemeColor
    {
      get
      {
        return mXlBorder.ThemeColor;
      }
      set
      {
        GetOfficeAccessor().AccessXlVoid(delegate()
        {
          mXlBorder.ThemeColor = value;
        });
      }
    }

    /// <summary>
    /// Works like ThemeColor: a direct read, and a write through the accessor.
    /// </summary>
    public override object TintAndShade
    {
      get
      {
        return mXlBorder.TintAndShade;
      }
      set
      {
        GetOfficeAccessor().AccessXlVoid(delegate()
        {
          mXlBorder.TintAndShade = value;
        });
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
