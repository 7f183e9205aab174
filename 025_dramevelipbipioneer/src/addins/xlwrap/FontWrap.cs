/*
 * Completes FontWrapBase with ColorIndex and real implementations of ThemeColor, ThemeFont and
 * TintAndShade, which the base class leaves as stubs. Every setter goes through the office
 * accessor. The getters read the Excel font directly.
 */
using dramevel.ip.bi.pioneer.excel.xl;
using dramevel.ip.bi.pioneer.core.main;

namespace dramevel.ip.bi.pioneer.addins.xlwrap {
  public class FontWrap : FontWrapBase {

    public FontWrap(Microsoft.Office.Interop.Excel.Font iFont) : base(iFont) {
    }

    /// <summary>
    /// Excel returns ColorIndex as an object, and this getter unboxes it to the int the base
    /// contract requires.
    /// </summary>
    public override int ColorIndex {
        get {
            return (int)(mXlFont.ColorIndex);
        }
        set {
                GetOfficeAccessor().AccessXlVoid(delegate {
                    mXlFont.ColorIndex = value;
                });
            }
        }

    public override object ThemeColor {
      get {
        return mXlFont.ThemeColor;
      }
      set {
          
            GetOfficeAccessor().AccessXlVoid(delegate {
                mXlFont.ThemeColor = value;
            });
          }
    }

    /// <summary>
    /// Both directions cast between the two enums by numeric value, so each EaXlThemeFont member
    /// must carry the same number as its XlThemeFont counterpart.
    /// </summary>
    public override EaXlThemeFont ThemeFont {
      get {
        return (EaXlThemeFont)mXlFont.ThemeFont;
      }
      set {
        GetOfficeAccessor().AccessXlVoid(delegate {
          mXlFont.ThemeFont = (Microsoft.Office.Interop.Excel.XlThemeFont)value;
        });
      }
    }

    /// <summary>
    /// Used only in Excel2010 or further
    /// </summary>
    public override object TintAndShade {
    get {
      return mXlFont.TintAndShade;
    }
    set {
            GetOfficeAccessor().AccessXlVoid(delegate {
                mXlFont.TintAndShade = value;
            });
        }
    }
    /// <summary>
    /// Declared here again because the base class's accessor helper is private.
    /// </summary>
    private dramevel.ip.bi.pioneer.core.office.CrOfficeAccessor GetOfficeAccessor() {
            return CrSession.Instance.OfficeAccessor;
        }
  }
}
