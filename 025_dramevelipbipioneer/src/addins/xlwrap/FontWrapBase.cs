/*
 * Wraps an Excel Font behind the add-in's IFont interface. Each getter and setter runs its COM
 * access through the session office accessor, and values pass through untyped as object. Copy
 * applies a complete EaFont description in one accessor call. Theme-related members are virtual
 * stubs here and take effect only when a subclass such as FontWrap overrides them.
 */
using System;
using dramevel.ip.bi.pioneer.excel.xl;
using dramevel.ip.bi.pioneer.excel.formatting;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.core.logging;
using dramevel.ip.bi.pioneer.core.main;


namespace dramevel.ip.bi.pioneer.addins.xlwrap {
  public abstract class FontWrapBase : IFont {
    /// <summary>
    /// Protected so subclasses can reach the Excel font for the members they add or override.
    /// </summary>
    protected Microsoft.Office.Interop.Excel.Font mXlFont;
    public FontWrapBase(Microsoft.Office.Interop.Excel.Font iFont) {
      this.mXlFont = iFont;
    }

    /// <summary>
    /// Every property below follows this shape: the read or the write happens inside the accessor,
    /// and the value is neither converted nor validated.
    /// </summary>
    public object Bold {
      get {
          return GetOfficeAccessor().AccessXlReturn<object>(delegate {
              return this.mXlFont.Bold;
          });
      }
      set {
          GetOfficeAccessor().AccessXlVoid(delegate {
            this.mXlFont.Bold = value;
          });
    }
    }

    public object Color {
      get {
          return GetOfficeAccessor().AccessXlReturn<object>(delegate {
              return this.mXlFont.Color;
          });
      }
      set {
        GetOfficeAccessor().AccessXlVoid(delegate{
            this.mXlFont.Color = value;
        });
    }
    }

    /// <summary>
    /// Only a FontWrap counts as a match, so any other FontWrapBase subclass compares unequal even
    /// when it wraps the same font. Equality comes from the wrapped COM objects.
    /// </summary>
    public override bool Equals(object iFriend) {
        return GetOfficeAccessor().AccessXlReturn<bool>(delegate {
            if (iFriend is FontWrap) {
                FontWrap wFriend = (FontWrap)iFriend;
                return this.mXlFont.Equals(wFriend.mXlFont);
            }
            return false;
        });
    }

    /// <summary>
    /// Hashes the wrapped font, which keeps it consistent with Equals.
    /// </summary>
    public override int GetHashCode() {
      return GetOfficeAccessor().AccessXlReturn<int>(delegate {
          return this.mXlFont.GetHashCode();
      });
    }

    /// <summary>
    /// Goes through this wrapper's own setters, so subclass overrides such as FontWrap's theme
    /// members take part. Size, Bold, Italic, Strikethrough, Subscript, Superscript and Underline
    /// are read with .Value, so each must hold a value, or Nullable throws
    /// InvalidOperationException.
    /// </summary>
    public void Copy(EaFont iFont) {
        GetOfficeAccessor().AccessXlVoid(delegate {
            this.Name = iFont.Name;
            this.Size = (Object)iFont.Size.Value;
            this.Bold = (Object)iFont.Bold.Value;
            this.Italic = (Object)iFont.Italic.Value;
            this.Strikethrough = (Object)iFont.Strikethrough.Value;
            this.Subscript = (Object)iFont.Subscript.Value;
            this.Superscript = (Object)iFont.Superscript.Value;
            this.Underline = (object)iFont.Underline.Value;
            // A positive theme color takes priority over an explicit color. For example,
            // ThemeColor 4 sets theme color 4 plus the tint, and Color is ignored. ThemeColor 0 or
            // null with Color 255 sets Color 255 instead. In the theme branch, TintAndShade must
            // also hold a value.
            if (iFont.ThemeColor != null && iFont.ThemeColor > 0) {
                this.ThemeColor = (Object)iFont.ThemeColor.Value;
                this.TintAndShade = (Object)iFont.TintAndShade.Value;
            } else if (iFont.Color != null) {
                this.Color = (Object)iFont.Color.Value;
            }
            // OutlineFont and Shadow are passed through as they are, without .Value, and are
            // skipped when null so the font keeps its current settings.
            if (iFont.OutlineFont != null) {
                this.OutlineFont = (Object)iFont.OutlineFont;
            }
            if (iFont.Shadow != null) {
                this.Shadow = (Object)iFont.Shadow;
            }
            // Assigned unconditionally and last, through an enum cast. On a class that keeps the
            // base stub, the assignment does nothing.
            this.ThemeFont = (EaXlThemeFont)iFont.ThemeFont;
        });
    }

    public object Background {
      get {
          return GetOfficeAccessor().AccessXlReturn<object>(delegate {
              return this.mXlFont.Background;
          });
      }
      set {
          GetOfficeAccessor().AccessXlVoid(delegate {
              this.mXlFont.Background = value;
          });
      }
    }

    public object FontStyle {
      get {
          return GetOfficeAccessor().AccessXlReturn<object>(delegate {
              return this.mXlFont.FontStyle;
          });
      }
      set {
          GetOfficeAccessor().AccessXlVoid(delegate {
              this.mXlFont.FontStyle = value;
          });
      }
    }

    public object Italic {
      get {
          return GetOfficeAccessor().AccessXlReturn<object>(delegate {
              return this.mXlFont.Italic;
          });
      }
      set {
          GetOfficeAccessor().AccessXlVoid(delegate {
              this.mXlFont.Italic = value;
          });
        }
    }
    public object Name {
      get {
          return GetOfficeAccessor().AccessXlReturn<object>(delegate {
              return this.mXlFont.Name;
          });
      }
      set {
          GetOfficeAccessor().AccessXlVoid(delegate {
              this.mXlFont.Name = value;
          });
    }
    }

    public object OutlineFont {
      get {
          return GetOfficeAccessor().AccessXlReturn<object>(delegate {
              return this.mXlFont.OutlineFont;
          });
      }
      set {
          GetOfficeAccessor().AccessXlVoid(delegate {
              this.mXlFont.OutlineFont = value;
          });
      }
    }

    public object Shadow {
      get {
          return GetOfficeAccessor().AccessXlReturn<object>(delegate {
              return this.mXlFont.Shadow;
          });
      }
      set {
          GetOfficeAccessor().AccessXlVoid(delegate {
              this.mXlFont.Shadow = value;
          });
      }
    }

    public object Size {
      get {
          return GetOfficeAccessor().AccessXlReturn<object>(delegate {
              return this.mXlFont.Size;
          });
      }
      set {
          GetOfficeAccessor().AccessXlVoid(delegate {
              this.mXlFont.Size = value;
          });
        }
    }

    public object Strikethrough {
      get {
          return GetOfficeAccessor().AccessXlReturn<object>(delegate {
              return this.mXlFont.Strikethrough;
          });
      }
      set {
          GetOfficeAccessor().AccessXlVoid(delegate {
              this.mXlFont.Strikethrough = value;
          });
        }
    }

    public object Subscript {
      get {
          return GetOfficeAccessor().AccessXlReturn<object>(delegate {
              return this.mXlFont.Subscript;
          });
      }
      set {
          GetOfficeAccessor().AccessXlVoid(delegate {
              this.mXlFont.Subscript = value;
          });
      }
    }

    public object Superscript {
      get {
          return GetOfficeAccessor().AccessXlReturn<object>(delegate {
              return this.mXlFont.Superscript;
          });
      }
      set {
          GetOfficeAccessor().AccessXlVoid(delegate {
              this.mXlFont.Superscript = value;
          });
    }
    }
    /// <summary>
    /// Used only in Excel2010 or further
    /// </summary>
    public virtual object ThemeColor {
      // The base ignores writes and reads back null. FontWrap overrides this member, together with
      // TintAndShade and ThemeFont.
      get { return null; }
      set {}
    }
    /// <summary>
    /// Used only in Excel2010 or further
    /// </summary>
    public virtual EaXlThemeFont ThemeFont {
      // The base always reads back 0 and discards writes.
      get {
          return GetOfficeAccessor().AccessXlReturn<EaXlThemeFont>(delegate {
              return 0;
          });
      }
      set {}
    }
    /// <summary>
    /// Used only in Excel2010 or further
    /// </summary>
    public virtual object TintAndShade {
      get { return null; }
      set {}
    }
    public object Underline {
      get {
          return GetOfficeAccessor().AccessXlReturn<object>(delegate {
              return this.mXlFont.Underline;
          });
      }
      set {
          GetOfficeAccessor().AccessXlVoid(delegate {
              this.mXlFont.Underline = value;
          });
        }
    }

    /// <summary>
    /// Abstract because each subclass decides how Excel's ColorIndex object becomes an int.
    /// </summary>
    public abstract int ColorIndex { get; set; }
    /// <summary>
    /// Resolved from the CrSession singleton on each use.
    /// </summary>
    private dramevel.ip.bi.pioneer.core.office.CrOfficeAccessor GetOfficeAccessor() {
            return CrSession.Instance.OfficeAccessor;
        }
  }
}
