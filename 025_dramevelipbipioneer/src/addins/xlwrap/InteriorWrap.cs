using dramevel.ip.bi.pioneer.excel.xl;
using dramevel.ip.bi.pioneer.core.main;

namespace dramevel.ip.bi.pioneer.addins.xlwrap {
  /// <summary>
  /// Interior wrapper for versions with gradients, themes and shading. It replaces the base class
  /// stubs with real accessors.
  /// </summary>
  public class InteriorWrap : InteriorWrapBase {

    public InteriorWrap(Microsoft.Office.Interop.Excel.Interior iInterior) : base(iInterior) {
    }

    /// <summary>
    /// Gradient exists in Excel2007 or newer version.
    /// </summary>
    public override IGradient Gradient {
      get {
        // Returns a new wrapper on each call, or null when the fill is neither a linear nor a
        // rectangular gradient.
        object wGradientObject = mXlInterior.Gradient;
        if(wGradientObject == null) {
          return null;
        }
        if(wGradientObject is Microsoft.Office.Interop.Excel.LinearGradient) {
          return new GradientWrap((Microsoft.Office.Interop.Excel.LinearGradient)wGradientObject);
        } else if(wGradientObject is Microsoft.Office.Interop.Excel.RectangularGradient) {
          return new GradientWrap((Microsoft.Office.Interop.Excel.RectangularGradient)wGradientObject);
        }
        return null;
      }
    }

    /// <summary>
    /// Shading color exists in Excel2010 or newer version.
    /// </summary>
    public override object PatternThemeColor {
      get {
        return this.mXlInterior.PatternThemeColor;
      }
      set {
        this.mXlInterior.PatternThemeColor = value;
      }
    }

    /// <summary>
    /// Shading exists in Excel2010 or newer version.
    /// </summary>
    public override object PatternTintAndShade {
      get {
        return this.mXlInterior.PatternTintAndShade;
      }
      set {
        this.mXlInterior.PatternTintAndShade = value;
      }
    }

    /// <summary>
    /// Color coded by themes exists in Excel2010 or newer version.
    /// </summary>
    public override object ThemeColor {
      get {
        return this.mXlInterior.ThemeColor;
      }
      set {
        this.mXlInterior.ThemeColor = value;
      }
    }

    /// <summary>
    /// Shading exists in Excel2010 or newer version.
    /// </summary>
    public override object TintAndShade {
      get {
        return this.mXlInterior.TintAndShade;
      }
      set {
        mXlInterior.TintAndShade = value;
      }
    }
  }
}
