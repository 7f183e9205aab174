/*
 * Serializable color description holding an RGB integer, a theme color index, a tint-and-shade
 * amount and an undefined flag. The defaults are RGB 0xFFFFFF, theme index 0, tint 0, and defined.
 */
using System;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.powerpoint.ppt;

namespace BiShared07Addin.pptwrap
{
    [Serializable]
    public class PaPptStyleColor : IPaPptStyleColor
    {
        private int mRGB =0xFFFFFF;
        private bool mUndefined = false;
        private CrMsoThemeColorIndex mObjectThemeColor = 0;
        private float mTintAndShade = 0;

        #region Members
        public int RGB
        {
            get { return mRGB; }
            set
            {
                // Setting RGB clears Undefined, so an explicitly assigned color counts as defined
                // again. Changing the theme index or tint leaves the flag alone.
                mRGB = value;
                mUndefined = false;
            }
        }

        public bool Undefined
        {
            get { return mUndefined; }
            set { mUndefined = value; }
        }

        public CrMsoThemeColorIndex ObjectThemeColor
        {
            get { return mObjectThemeColor; }
            set { mObjectThemeColor = value; }
        }

        public float TintAndShade
        {
            get { return mTintAndShade; }
            set { mTintAndShade = value; }
        }
        #endregion
    }
}
