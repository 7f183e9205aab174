using System;
using dramevel.ip.bi.pioneer.excel.xl;
using dramevel.ip.bi.pioneer.excel.formatting;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.core.logging;
using dramevel.ip.bi.pioneer.core.main;


namespace dramevel.ip.bi.pioneer.addins.xlwrap {
  /// <summary>
  /// Shared interior wrapper. Version-specific members return null or ignore writes here and are
  /// overridden where Excel supports them.
  /// </summary>
  public class InteriorWrapBase : IInterior {
    protected Microsoft.Office.Interop.Excel.Interior mXlInterior;

    public InteriorWrapBase(Microsoft.Office.Interop.Excel.Interior iInterior) {
      this.mXlInterior = iInterior;
    }
    #region IInterior Members

    /// <summary>
    /// Return an Application object that represents the Microsoft Excel application.
    /// </summary>
    public IXlApplication Application {
      get {
        return EaSession.Instance.XlApplication;
      }
    }

    /// <summary>
    /// Gets or sets the color of the string or interior.
    /// </summary>
    public object Color {
      get {
          return GetOfficeAccessor().AccessXlReturn<object>(delegate {
              return this.mXlInterior.Color;
          });
      }
        set {
            GetOfficeAccessor().AccessXlVoid(delegate {
                this.mXlInterior.Color = value;
            });
        }
    }

    /// <summary>
    /// Equal only when both wrap equal Excel interior objects.
    /// </summary>
    public override bool Equals(object iFriend) {
        return GetOfficeAccessor().AccessXlReturn<bool>(delegate {
            if (iFriend is InteriorWrapBase) {
                InteriorWrapBase wFriend = (InteriorWrapBase)iFriend;
                return this.mXlInterior.Equals(wFriend.mXlInterior);
            }
            return false;
        });
    }

    public override int GetHashCode() {
      return GetOfficeAccessor().AccessXlReturn<int>(delegate {
          return this.mXlInterior.GetHashCode();
      });
    }

    /// <summary>
    /// Copies data from a single EaInterior to this IInterior.
    /// </summary>
    /// <param name="iInterior"></param>
    public virtual void Copy(EaInterior iInterior) {
        GetOfficeAccessor().AccessXlVoid(delegate {
            if (iInterior.Pattern == (int)Microsoft.Office.Interop.Excel.XlPattern.xlPatternLinearGradient) {
                this.Pattern = (Object)iInterior.Pattern;
                this.Gradient.Copy(iInterior.Gradient);
            } else if (iInterior.Pattern == (int)Microsoft.Office.Interop.Excel.XlPattern.xlPatternRectangularGradient) {
                this.Pattern = (Object)iInterior.Pattern;
                this.Gradient.Copy(iInterior.Gradient);
            } else if (iInterior.Pattern == (int)Microsoft.Office.Interop.Excel.XlPattern.xlPatternNone) {
                // Clearing the pattern also resets both tints to 0, so no shading is left over.
                this.Pattern = (Object)iInterior.Pattern;
                this.PatternTintAndShade = (Object)(0);
                this.TintAndShade = (Object)(0);
            } else {
                this.Pattern = (Object)iInterior.Pattern;
                // For each of the fill and the pattern, a positive theme color wins and carries
                // its tint with it. Otherwise the plain color is used if one is present.
                if (iInterior.ThemeColor != null && iInterior.ThemeColor > 0) {
                    this.ThemeColor = (Object)iInterior.ThemeColor.Value;
                    this.TintAndShade = (Object)iInterior.TintAndShade.Value;
                } else {
                    if (iInterior.Color != null) {
                        this.Color = (Object)iInterior.Color.Value;
                    }
                }
                if (iInterior.PatternThemeColor != null && iInterior.PatternThemeColor > 0) {
                    this.PatternThemeColor = (Object)iInterior.PatternThemeColor.Value;
                    this.PatternTintAndShade = (Object)iInterior.PatternTintAndShade.Value;
                } else {
                    if (iInterior.PatternColor != null) {
                        this.PatternColor = (Object)iInterior.PatternColor.Value;
                    }
                }
            }
        });
    }

    /// <summary>
    /// Gets or sets the colors of objects in a chart by using their color index.
    /// </summary>
    public object ColorIndex {
      get {
          return GetOfficeAccessor().AccessXlReturn<object>(delegate {
              return this.mXlInterior.ColorIndex;
          });
      }
      set {
          GetOfficeAccessor().AccessXlVoid(delegate {
              this.mXlInterior.ColorIndex = value;
          });
        }
    }

    /// <summary>
    /// Gradient fill exists in Excel2007 or newer version.
    /// </summary>
    public virtual IGradient Gradient {
      get {
        return null;
      }
    }

    public object InvertIfNegative {
      get {
          return GetOfficeAccessor().AccessXlReturn<object>(delegate {
              return this.mXlInterior.InvertIfNegative;
          });
      }
      set {
          GetOfficeAccessor().AccessXlVoid(delegate {
              this.mXlInterior.InvertIfNegative = value;
          });
      }
    }

    /// <summary>
    /// Gets or sets the type of pattern formatting applied to the object.
    /// </summary>
    public object Pattern {
      get {
          return GetOfficeAccessor().AccessXlReturn<object>(delegate {
              return this.mXlInterior.Pattern;
          });
      }
      set {
          GetOfficeAccessor().AccessXlVoid(delegate {
              this.mXlInterior.Pattern = value;
          });
      }
    }

    /// <summary>
    /// Gets or sets the color of the pattern in a range object.
    /// </summary>
    public object PatternColor {
      get {
          return GetOfficeAccessor().AccessXlReturn<object>(delegate {
              return this.mXlInterior.PatternColor;
          });
      }
      set {
          GetOfficeAccessor().AccessXlVoid(delegate {
              this.mXlInterior.PatternColor = value;
          });
      }
    }

    /// <summary>
    /// Gets or sets the index of an object's pattern.
    /// </summary>
    public object PatternColorIndex {
      get {
          return GetOfficeAccessor().AccessXlReturn<object>(delegate {
              return this.mXlInterior.PatternColorIndex;
          });
      }
      set {
        this.mXlInterior.PatternColorIndex = value;
      }
    }

    /// <summary>
    /// Shading color exists in Excel2010 or newer version.
    /// </summary>
    public virtual object PatternThemeColor {
      get {
        return null;
      }
      set { }
    }

    /// <summary>
    /// Shading exists in Excel2010 or newer version.
    /// </summary>
    public virtual object PatternTintAndShade {
      get {
        return null;
      }
      set { }
    }

    /// <summary>
    /// Color coded by themes exists in Excel2010 or newer version.
    /// </summary>
    public virtual object ThemeColor {
      get {
        return null;
      }
      set { }
    }

    /// <summary>
    /// Shading exists in Excel2010 or newer version.
    /// </summary>
    public virtual object TintAndShade {
      get {
        return null;
      }
      set { }
    }



    #endregion
    private dramevel.ip.bi.pioneer.core.office.CrOfficeAccessor GetOfficeAccessor() {
            return CrSession.Instance.OfficeAccessor;
        }
  }
}
