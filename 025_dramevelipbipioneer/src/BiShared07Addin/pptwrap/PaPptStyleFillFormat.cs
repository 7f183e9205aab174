/*
 * Serializable fill style holding one color object and an undefined flag. A new fill gets its own
 * color, set to RGB 0xFFFFFF.
 */
using System;
using dramevel.ip.bi.pioneer.powerpoint.ppt;

namespace BiShared07Addin.pptwrap
{
    [Serializable]
    public class PaPptStyleFillFormat : IPaPptStyleFillFormat
    {
        private IPaPptStyleColor mColor;
        private bool mUndefined = false;

        public PaPptStyleFillFormat()
        {
            mColor = new PaPptStyleColor();
            mColor.RGB = 0xFFFFFF;
        }

        #region Members
        public IPaPptStyleColor Color
        {
            get
            { return mColor; }
            // Unlike the border and font setters, this one stores the color without touching
            // either the color's or the fill's Undefined flag.
            set
            { mColor = value; }
        }

        public bool Undefined
        {
            get
            { return mUndefined; }
            set
            { mUndefined = value; }
        }
        #endregion
    }
}
