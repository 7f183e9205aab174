/*
 * Serializable value holder for a border style, with no link to a live presentation object. It
 * keeps a color, a width, a visible flag and an undefined flag. A new border starts visible,
 * defined and width zero, with color 0xFFFFFF. Assigning a color marks that color as defined.
 */
using System;
using dramevel.ip.bi.pioneer.powerpoint.ppt;

namespace BiShared07Addin.pptwrap
{
    [Serializable]
    public class PaPptStyleBorder : IPaPptStyleBorder
    {
        private IPaPptStyleColor mColor;
        private float mWidth;
        private bool mVisible = true;
        private bool mUndefined = false;   

        public PaPptStyleBorder()
        {
            mColor = new PaPptStyleColor();
            mColor.RGB = 0xFFFFFF;
        }

        public IPaPptStyleColor Color
        {
            get
            { return mColor; }
            set
            {
                // The given object itself is stored rather than copied, so clearing its Undefined
                // flag also changes the caller's color.
                mColor = value;
                mColor.Undefined = false;
            }
        }

        public float Width
        {
            get
            { return mWidth; }
            set
            { mWidth = value; }
        }

        public bool Visible
        {
            get
            { return mVisible; }
            set
            { mVisible = value; }
        }

        public bool Undefined
        {
            get
            { return mUndefined; }
            set
            { mUndefined = value; }
        }
    }
}
