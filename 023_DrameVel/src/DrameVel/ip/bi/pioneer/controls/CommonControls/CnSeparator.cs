/*
 * A plain settings object that describes a separator line by dash style, color, width and left and
 * right margins, with no drawing code of its own. Every instance converts to the same line-break
 * string.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
    public class CnSeparator
    {
        /// <summary>
        /// The field is static and has no setter, so AsString and ToString return "\r\n" for every
        /// instance.
        /// </summary>
        private static string mAsString = "\r\n";
        private DashStyle mStyle;
        private Color mColor;
        private float mBorderLeftMargin;
        private float mBorderRightMargin;
        private float mWidth;

        public static string AsString
        {
            get
            {
                return CnSeparator.mAsString;
            }
        }

        public DashStyle Style
        {
            get
            {
                return mStyle;
            }
            set
            {
                mStyle = value;
            }
        }

        public Color Color
        {
            get
            {
                return mColor;
            }
            set
            {
                mColor = value;
            }
        }

        public float Width
        {
            get
            {
                return mWidth;
            }
            set
            {
                mWidth = value;
            }
        }

        public float BorderLeftMargin
        {
            get
            {
                return mBorderLeftMargin;
            }
            set
            {
                mBorderLeftMargin = value;
            }
        }

        public float BorderRightMargin
        {
            get
            {
                return mBorderRightMargin;
            }
            set
            {
                mBorderRightMargin = value;
            }
        }

        /// <summary>
        /// Values are stored exactly as given, with no range checks, so a negative width or margin
        /// is kept as it is.
        /// </summary>
        public CnSeparator  (DashStyle iStyle, Color iColor, float iWidth, float iBorderLeftMargin, float iBorderRightMargin)
        {
            mStyle = iStyle;
            mColor = iColor;
            mWidth = iWidth;
            mBorderLeftMargin = iBorderLeftMargin;
            mBorderRightMargin = iBorderRightMargin;
        }

        /// <summary>
        /// Any string conversion of a separator, such as concatenation, yields a carriage return
        /// and line feed instead of the type name.
        /// </summary>
        public override string ToString()
        {
            return CnSeparator.mAsString;
        }
    }
}
