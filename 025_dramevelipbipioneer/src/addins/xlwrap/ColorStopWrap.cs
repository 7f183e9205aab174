/*
 * Wraps one Excel gradient ColorStop behind IColorStop and reads and writes each property directly
 * on the interop object. Copy loads a stored EaColorStop into it.
 */
using dramevel.ip.bi.pioneer.excel.xl;
using dramevel.ip.bi.pioneer.excel.formatting;

namespace dramevel.ip.bi.pioneer.addins.xlwrap
{
  public class ColorStopWrap : IColorStop
  {
    private Microsoft.Office.Interop.Excel.ColorStop mColorStop;

    #region  --------------------------------  construction  --------------------------------
    public ColorStopWrap(Microsoft.Office.Interop.Excel.ColorStop iColorStop)
    {
      mColorStop = iColorStop;
    }

    #endregion  ----------------------------- construction end ---------------------------

    #region  --------------------------------  methods  ---------------------------------

    #region IColorStop Members

    /// <summary>
    /// A theme colour above zero takes priority: ThemeColor 2 sets the theme colour and its tint,
    /// then returns early. A null or non-positive theme colour falls through to the plain Color,
    /// cast to double.
    /// </summary>
    public void Copy(EaColorStop iColorStop)
    {
      if (iColorStop.ThemeColor != null)
      {
        if (iColorStop.ThemeColor.Value > 0)
        {
          ThemeColor = iColorStop.ThemeColor.Value;
          TintAndShade = (double)iColorStop.TintAndShade.Value;
          return;
        }
      }

      Color = (double)iColorStop.Color.Value;
    }

    #endregion

    #region IColorStop Members

    public object Color
    {
      get
      {
        return mColorStop.Color;
      }
      set
      {
        mColorStop.Color = value;
      }
    }

    /// <summary>
    /// The stop's place along the gradient, which Excel expresses from 0 to 1.
    /// </summary>
    public double Position
    {
      get
      {
        return mColorStop.Position;
      }
      set
      {
        mColorStop.Position = value;
      }
    }

    public int ThemeColor
    {
      get
      {
        return mColorStop.ThemeColor;
      }
      set
      {
        mColorStop.ThemeColor = value;
      }
    }

    public object TintAndShade
    {
      get
      {
        return mColorStop.TintAndShade;
      }
      set
      {
        mColorStop.TintAndShade = value;
      }
    }

    #endregion

    #endregion
  }
}
