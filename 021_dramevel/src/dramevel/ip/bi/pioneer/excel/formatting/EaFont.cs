/*
 * Holds a detached snapshot of a font's settings: Copy reads them from an IFont and Clone
 * duplicates them field by field. Every setting is nullable or a reference, so null marks a value
 * that Copy did not capture or that the source did not supply. Copy works in a set order. It reads
 * the plain attributes first, then subscript and superscript with a false default. Next comes
 * either the theme color with its tint or the color index with the plain color. Last are the
 * outline and shadow flags, whose read failures are ignored.
 */
using System;
using System.Xml.Serialization;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.utils.debug;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.xl;

namespace dramevel.ip.bi.pioneer.excel.formatting
{
    [Serializable]
    public class EaFont : ICloneable
    {
        /// <summary>
        /// Null means the value was never read or the source gave none; Copy writes some fields
        /// only on certain branches, so values from an earlier call can remain.
        /// </summary>
        private int? mBackground;
        private bool? mBold;
        private double? mColor;
        private int? mColorIndex;
        private string mFontStyle;
        private bool? mItalic;
        private string mName;
        private bool? mOutlineFont;
        private bool? mShadow;
        private double? mSize;
        private bool? mStrikethrough;
        private bool? mSubscript;
        private bool? mSuperscript;
        private int? mThemeColor;
        private EaXlThemeFont mThemeFont;
        private double? mTintAndShade;
        private int? mUnderline;

        public int? Background
        {
            get
            {
                return this.mBackground;
            }
            set
            {
                this.mBackground = value;
            }
        }

        public bool? Bold
        {
            get
            {
                return this.mBold;
            }
            set
            {
                this.mBold = value;
            }
        }

        public double? Color
        {
            get
            {
                return this.mColor;
            }
            set
            {
                this.mColor = value;
            }
        }

        public int? ColorIndex
        {
            get
            {
                return this.mColorIndex;
            }
            set
            {
                this.mColorIndex = value;
            }
        }

        public string FontStyle
        {
            get
            {
                return this.mFontStyle;
            }
            set
            {
                this.mFontStyle = value;
            }
        }

        public bool? Italic
        {
            get
            {
                return this.mItalic;
            }
            set
            {
                this.mItalic = value;
            }
        }

        public string Name
        {
            get
            {
                return this.mName;
            }
            set
            {
                this.mName = value;
            }
        }

        public bool? OutlineFont
        {
            get
            {
                return this.mOutlineFont;
            }
            set
            {
                this.mOutlineFont = value;
            }
        }

        public bool? Shadow
        {
            get
            {
                return this.mShadow;
            }
            set
            {
                this.mShadow = value;
            }
        }

        public double? Size
        {
            get
            {
                return this.mSize;
            }
            set
            {
                this.mSize = value;
            }
        }

        public bool? Strikethrough
        {
            get
            {
                return this.mStrikethrough;
            }
            set
            {
                this.mStrikethrough = value;
            }
        }

        public bool? Subscript
        {
            get
            {
                return this.mSubscript;
            }
            set
            {
                this.mSubscript = value;
            }
        }

        public bool? Superscript
        {
            get
            {
                return this.mSuperscript;
            }
            set
            {
                this.mSuperscript = value;
            }
        }

        public int? ThemeColor
        {
            get
            {
                return this.mThemeColor;
            }
            set
            {
                this.mThemeColor = value;
            }
        }

        public EaXlThemeFont ThemeFont
        {
            get
            {
                return this.mThemeFont;
            }
            set
            {
                this.mThemeFont = value;
            }
        }

        public double? TintAndShade
        {
            get
            {
                return this.mTintAndShade;
            }
            set
            {
                this.mTintAndShade = value;
            }
        }

        public int? Underline
        {
            get
            {
                return this.mUnderline;
            }
            set
            {
                this.mUnderline = value;
            }
        }

        /// <summary>
        /// Name through Strikethrough are read and cast with no guard or catch, so any exception
        /// from them leaves Copy with the fields before it already overwritten.
        /// </summary>
        public void Copy(IFont iFont)
        {
            this.mName = (string)iFont.Name;
            this.mThemeFont = iFont.ThemeFont;
            this.mSize = (double)iFont.Size;
            this.mBold = (bool)iFont.Bold;
            this.mItalic = (bool)iFont.Italic;
            this.mUnderline = (int)iFont.Underline;
            this.mStrikethrough = (bool)iFont.Strikethrough;
            // Subscript and Superscript default to false and take the source value only when it is
            // a bool, so any other value, null included, gives false.
            this.mSubscript = false;
            if (iFont.Subscript is bool)
            {
                this.mSubscript = (bool)iFont.Subscript;
            }
            this.mSuperscript = false;
            if (iFont.Superscript is bool)
            {
                this.mSuperscript = (bool)iFont.Superscript;
            }
            // Cleared first so that null after the try block means no usable theme color. Only a
            // theme color above zero counts: 0 or a null source leaves it null and the color index
            // path runs instead. Any exception is swallowed; if it comes from the tint read, the
            // theme color is already set.
            this.mThemeColor = null;
            try
            {
                if (iFont.ThemeColor != null && (int)iFont.ThemeColor > 0)
                {
                    this.mThemeColor = (int)iFont.ThemeColor;
                    this.mTintAndShade = (double)iFont.TintAndShade;
                }
            }
            catch (Exception)
            {
            }
            // With a theme color, ColorIndex and Color keep whatever they held before, which is
            // null on a new EaFont.
            if (!this.mThemeColor.HasValue)
            {
                this.mColorIndex = iFont.ColorIndex;
                this.mColor = (double?)iFont.Color;
            }
            // OutlineFont and Shadow keep their previous values when the source gives DBNull, and
            // any exception from reading or casting them is swallowed.
            try
            {
                if (!(iFont.OutlineFont is DBNull))
                {
                    this.mOutlineFont = (bool)iFont.OutlineFont;
                }
            }
            catch (Exception)
            {
            }
            try
            {
                if (!(iFont.Shadow is DBNull))
                {
                    this.mShadow = (bool)iFont.Shadow;
                }
            }
            catch (Exception)
            {
            }
        }

        #region ICloneable Members

        /// <summary>
        /// Builds a new EaFont by reflection over every instance field, public or not. A field
        /// whose type implements ICloneable, looked up by name ignoring case, gets a clone of its
        /// value and is skipped when null. Every other field, nullable structs included, is copied
        /// as is; strings implement ICloneable, but their Clone returns the same instance.
        /// </summary>
        public object Clone()
        {
            EaFont _EaFont = new EaFont();

            System.Reflection.FieldInfo[] _Info = _EaFont.GetType().GetFields(
                System.Reflection.BindingFlags.Instance
                | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);

            int i = 0;
            // i tracks the position of _FieldInfo in _Info, so _Info[i] and _FieldInfo are the
            // same field.
            foreach (System.Reflection.FieldInfo _FieldInfo in _Info)
            {
                if (_FieldInfo.FieldType.GetInterface("ICloneable", true) != null)
                {
                    ICloneable _ICloneable = (ICloneable)_FieldInfo.GetValue(this);
                    if (_ICloneable != null)
                        _Info[i].SetValue(_EaFont, _ICloneable.Clone());
                }
                else
                {
                    _Info[i].SetValue(_EaFont, _FieldInfo.GetValue(this));
                }
                i++;
            }
            return _EaFont;
        }
        #endregion
    }
}
