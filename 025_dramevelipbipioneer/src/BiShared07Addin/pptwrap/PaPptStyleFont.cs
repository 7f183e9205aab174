/*
 * Serializable font style with a tri-state bold value, a color and an undefined flag. A new font
 * is bold and gets a fresh color at its default RGB 0xFFFFFF.
 */
using System;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.powerpoint.ppt;

namespace BiShared07Addin.pptwrap
{
    [Serializable]
    public class PaPptStyleFont : IPaPptStyleFont
    {
        private CrMsoTriState mBold = CrMsoTriState.msoTrue;
        private IPaPptStyleColor mColor;
        private bool mUndefined =false;

        public PaPptStyleFont()
        {
            mColor = new PaPptStyleColor();
        }

        #region Members
        public CrMsoTriState Bold
        {
            get
            { return mBold; }
            set
            {
                // Assigning bold or a color clears this font's Undefined flag. A replacement color
                // object keeps whatever Undefined value it already carries.
                mBold = value;
                mUndefined = false;
            }
        }

        public IPaPptStyleColor Color
        {
            get
            { return mColor; }
            set
            {
                mColor = value;
                mUndefined = false;
            }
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
